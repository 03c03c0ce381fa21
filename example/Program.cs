/*
 * Example: uses TZalviRa as a program that drops it on a form does. It creates the component,
 * sets a sample position, motion and precision, prints the sentences, then opens the path given
 * as its argument (standard output when none is given) as the device and transmits them once.
 */
using System;
using System.IO;

namespace ZalviRa.Example
{
  public class Program
  {
    public static void Main(string[] args)
    {
      TZalviRa Gps = new TZalviRa(null);
      Gps.Latitude_Degree = 45;
      Gps.Latitude_Minute = 7;
      Gps.Latitude_Second = 30.0;
      Gps.Latitude_Direction = TCardinalPoint.cpNorth;
      Gps.Longitude_Degree = 8;
      Gps.Longitude_Minute = 15;
      Gps.Longitude_Second = 0.0;
      Gps.Longitude_Direction = TCardinalPoint.cpEast;
      Gps.Speed = 10.5;
      Gps.Heading = 90.0;
      Gps.Altitude = 120.5;
      Gps.HDOP = 1.2;
      // Keeps the time taken from the system clock at creation, so the printed and the
      // transmitted sentences are the same.
      Gps.UseSystemDateTime = false;
      Console.Write(Gps.GetNMEA());
      FileStream Device = args.Length > 0 ? new FileStream(args[0], FileMode.Create, FileAccess.Write) : null;
      using(Device)
      {
        Gps.ComDevice = Device != null ? Device.SafeFileHandle.DangerousGetHandle() : (IntPtr)1;
        Gps.Transmit();
      }
    }
  }
}
