/*
 * Tests of TZalviRa through its public surface, as a program uses it. Expected sentences and
 * checksums were worked out by hand. Each test creates the component, so the demo check has run
 * before anything is checked.
 */
using System;
using System.IO;
using Borland.Delphi;
using Borland.Vcl.Units;
using Xunit;

namespace ZalviRa.Tests
{
  public class TZalviRaTests
  {
    /// <summary>
    /// Each sentence ends in *, then two hex digits of the XOR of every character between $ and *,
    /// then CR LF. ZDA puts day, month and year in one field, then zero zone hours and minutes.
    /// </summary>
    const string ZDA = "$GPZDA,120000.000,23122026,00,00*51\r\n";
    /// <summary>
    /// 45°07'30" becomes 4507.5000 because 30 seconds are 0.5 minutes. 8°15'00" becomes 00815.0000
    /// with three degree digits.
    /// </summary>
    const string GGA = "$GPGGA,120000.000,4507.5000,N,00815.0000,E,1,4,1.2,120.5,M,47.3,M,,*61\r\n";
    const string GLL = "$GPGLL,4507.5000,N,00815.0000,E,120000.000,A,A*55\r\n";
    /// <summary>
    /// The km/h field is 10.5 knots divided by 0.5397, the factor UnitConversions expects from
    /// KmhToKnots: 10.5 / 0.5397 = 19.4552529182879.
    /// </summary>
    const string VTG = "$GPVTG,90,T,88,M,10.5,N,19.4552529182879,K,A*23\r\n";
    const string RMC = "$GPRMC,120000.000,A,4507.5000,N,00815.0000,E,10.5,90,231226,2.5,E,A*1B\r\n";
    /// <summary>
    /// Sample sets PDOP, HDOP and VDOP to 2.1, 1.2 and 1.8. It sets no satellite numbers, so those
    /// here and in GSV are the component's own.
    /// </summary>
    const string GSA = "$GPGSA,A,3,13,01,16,,24,,,,,,,,2.1,1.2,1.8*39\r\n";
    const string GSV = "$GPGSV,3,1,11,13,75,063,30,01,45,071,28,16,18,048,33,04,43,224,*74\r\n"
                     + "$GPGSV,3,2,11,24,43,287,40,27,45,181,,02,28,071,,20,11,125,*76\r\n"
                     + "$GPGSV,3,3,11,08,16,196,50,10,10,300,,06,09,351,*46\r\n";

    /// <summary>
    /// A component at 45°07'30"N 008°15'00"E, fixed at 2026-12-23 12:00:00 UTC.
    /// </summary>
    static TZalviRa Sample()
    {
      TZalviRa Gps = new TZalviRa(null);
      // Turned off so every sentence carries the fixed UTCDateTime below instead of the current
      // clock.
      Gps.UseSystemDateTime = false;
      Gps.UTCDateTime = (TDateTime)new DateTime(2026, 12, 23, 12, 0, 0).ToOADate();
      Gps.Latitude_Degree = 45;
      Gps.Latitude_Minute = 7;
      Gps.Latitude_Second = 30.0;
      Gps.Longitude_Degree = 8;
      Gps.Longitude_Minute = 15;
      Gps.Speed = 10.5;
      Gps.Heading = 90.0;
      Gps.Altitude = 120.5;
      Gps.Geo_Height = 47.3;
      Gps.PDOP = 2.1;
      Gps.HDOP = 1.2;
      Gps.VDOP = 1.8;
      Gps.Magnetic_Variation = 2.5;
      Gps.Magnetic_Heading = 88.0;
      return Gps;
    }

    /// <summary>
    /// Swaps the process-wide Console.Error for a buffer while Act runs. The finally block puts the
    /// old writer back even if Act throws.
    /// </summary>
    static string ErrorOutput(Action Act)
    {
      TextWriter Saved = Console.Error;
      StringWriter Captured = new StringWriter();
      Console.SetError(Captured);
      try { Act(); } finally { Console.SetError(Saved); }
      return Captured.ToString();
    }

    [Fact]
    public void Create_RunsTheDemoCheckThenSetsTheDefaults()
    {
      // Application is static and shared, so the flag is reset first; otherwise an earlier
      // component could already have set it.
      Forms.Application.Terminated = false;
      TZalviRa Gps = null;
      string Shown = ErrorOutput(() => Gps = new TZalviRa(null));
      Assert.Contains("Demo version", Shown);
      Assert.Contains("runs only with Delphi/C++Builder IDE", Shown);
      Assert.True(Forms.Application.Terminated);
      Assert.True(Gps.MessageAlert);
      Assert.True(Gps.UseSystemDateTime);
      // 0x7F is all seven TNMEACommands bits, so every sentence kind is on by default.
      Assert.Equal((TNMEACommands)0x7F, Gps.Commands);
      Gps.UseSystemDateTime = false;
      Gps.UTCDateTime = (TDateTime)new DateTime(2026, 12, 23, 12, 0, 0).ToOADate();
      Assert.Equal("$GPGLL,0000.0000,N,00000.0000,E,120000.000,A,A*5A\r\n", Gps.GetGPGLL());
    }

    [Fact]
    public void Sentences_CarryPositionMotionPrecisionAndChecksum()
    {
      TZalviRa Gps = Sample();
      Assert.Equal(ZDA, Gps.GetGPZDA());
      Assert.Equal(GGA, Gps.GetGPGGA());
      Assert.Equal(GLL, Gps.GetGPGLL());
      Assert.Equal(VTG, Gps.GetGPVTG());
      Assert.Equal(RMC, Gps.GetGPRMC());
      Assert.Equal(GSA, Gps.GetGPGSA());
      Gps.Latitude_Direction = TCardinalPoint.cpSouth;
      Gps.Longitude_Direction = TCardinalPoint.cpWest;
      Gps.Declination = TCardinalPoint.cpWest;
      // Only the hemisphere letters, the variation side and the checksum differ from RMC.
      Assert.Equal("$GPRMC,120000.000,A,4507.5000,S,00815.0000,W,10.5,90,231226,2.5,W,A*06\r\n", Gps.GetGPRMC());
    }

    [Fact]
    public void Sentences_WriteADotWhateverTheDecimalSeparator()
    {
      char Saved = SysUtils.DecimalSeparator;
      // DecimalSeparator is a static field shared by every test, so finally restores it even when
      // the assertion fails.
      SysUtils.DecimalSeparator = ',';
      try { Assert.Equal(GSA, Sample().GetGPGSA()); } finally { SysUtils.DecimalSeparator = Saved; }
    }

    [Fact]
    public void Setters_DropOutOfRangeValues_AndAlertOnlyWhenMessageAlertIsOn()
    {
      TZalviRa Gps = Sample();
      Action SetBad = () => {
        Gps.Latitude_Degree = 91; Gps.Latitude_Degree = -1; Gps.Latitude_Minute = 60; Gps.Latitude_Second = 60.0;
        Gps.Longitude_Degree = 181; Gps.Longitude_Minute = 60; Gps.Longitude_Second = -0.5; Gps.Heading = 360.0;
      };
      string Shown = ErrorOutput(SetBad);
      // Each of the eight rejected assignments shows one mtError message. Splitting on the tag
      // gives one more piece than there are matches.
      Assert.Equal(8, Shown.Split("mtError").Length - 1);
      Gps.MessageAlert = false;
      Assert.Equal("", ErrorOutput(SetBad));
      // The rejected values left the position as it was, so GLL still matches.
      Assert.Equal(GLL, Gps.GetGPGLL());
      Assert.Equal(90.0, Gps.Heading);
      // Degree limits are inclusive (90 and 180), but seconds must stay below 60 and heading below
      // 360. So 59.5 and 359.5 are kept, while 60.0 and 360.0 were dropped.
      Gps.Latitude_Degree = 90;
      Gps.Longitude_Degree = 180;
      Gps.Latitude_Second = 59.5;
      Gps.Heading = 359.5;
      Assert.Equal((90, 180, 59.5, 359.5), (Gps.Latitude_Degree, Gps.Longitude_Degree, Gps.Latitude_Second, Gps.Heading));
    }

    [Fact]
    public void Time_IsTheFixedUTCDateTimeOrTheSystemClockInUTC()
    {
      TZalviRa Gps = Sample();
      Assert.Equal(ZDA, Gps.GetGPZDA());
      Gps.UseSystemDateTime = true;
      // A zone without and a zone with daylight saving time, both ahead of UTC by hours and minutes.
      string SavedZone = Environment.GetEnvironmentVariable("TZ");
      try
      {
        foreach(string Zone in new[] { "Asia/Kolkata", "Australia/Sydney" })
        {
          Environment.SetEnvironmentVariable("TZ", Zone);
          // TimeZoneInfo caches the local zone, so the cache is cleared after each TZ change for
          // the new zone to take effect.
          TimeZoneInfo.ClearCachedData();
          string[] Fields = Gps.GetGPZDA().Split(',', '*');
          // Fields[1] is the time and Fields[2] the date. Joined as date then time, they match
          // this format.
          DateTime Sent = DateTime.ParseExact(Fields[2] + Fields[1], "ddMMyyyyHHmmss.fff", null);
          // Local time in either zone is hours away from UTC, far outside this 5-second window, so
          // the sentence must carry UTC.
          Assert.InRange((Sent - DateTime.UtcNow).TotalSeconds, -5.0, 5.0);
        }
      } finally {
        Environment.SetEnvironmentVariable("TZ", SavedZone);
        TimeZoneInfo.ClearCachedData();
      }
    }

    [Fact]
    public void GetNMEA_GivesTheEnabledSentencesInFixedOrder()
    {
      TZalviRa Gps = Sample();
      // All seven kinds are on, so each sentence appears once, in this order.
      Assert.Equal(ZDA + GGA + GLL + VTG + RMC + GSA + GSV, Gps.GetNMEA());
      Gps.Commands = TNMEACommands.GPGSV | TNMEACommands.GPZDA;
      Assert.Equal(ZDA + GSV, Gps.GetNMEA());
      Gps.Commands = TNMEACommands.GPRMC | TNMEACommands.GPGLL;
      // GLL still precedes RMC, so the output order is fixed and does not depend on the flags.
      Assert.Equal(GLL + RMC, Gps.GetNMEA());
      Gps.Commands = 0;
      Assert.Equal("", Gps.GetNMEA());
    }

    [Fact]
    public void UnitConversions()
    {
      TZalviRa Gps = Sample();
      // The factors are 0.5397 knots per km/h and 1.609344 km per mile: 100 × 0.5397 = 53.97 and
      // 10 × 1.609344 = 16.09344.
      Assert.Equal(53.97, Gps.KmhToKnots(100.0), 10);
      Assert.Equal(100.0, Gps.KnotsToKmh(53.97), 10);
      Assert.Equal(10.0, Gps.KmToMiles(16.09344), 10);
      Assert.Equal(16.09344, Gps.MilesToKm(10.0), 10);
    }

    [Fact]
    public void DecimalDegrees_ConvertBothWays()
    {
      TZalviRa Gps = Sample();
      // 45 + 30/60 + 36/3600 = 45 + 0.5 + 0.01 = 45.51. South and west give the negated value.
      Assert.Equal(45.51, Gps.DMSToDecimalDegrees(45, 30, 36.0, TCardinalPoint.cpNorth), 10);
      Assert.Equal(-45.51, Gps.DMSToDecimalDegrees(45, 30, 36.0, TCardinalPoint.cpSouth), 10);
      // Sample's 45°07'30" is 45 + 7/60 + 30/3600 = 45.125, and 8°15' is 8.25.
      Assert.Equal(45.125, Gps.GetLatitudeAsDecimalDegrees(), 10);
      Assert.Equal(8.25, Gps.GetLongitudeAsDecimalDegrees(), 10);
      Assert.Equal(-8.25, Gps.DMSToDecimalDegrees(8, 15, 0.0, TCardinalPoint.cpWest), 10);
      int Degree = 0, Minute = 0;
      double Second = 0.0;
      TCardinalPoint Direction = TCardinalPoint.cpNorth;
      // A negative input keeps its sign in both degree and minute (-12 and -15), and the
      // hemisphere becomes south.
      Gps.LatitudeDecimalDegreesToDMS(-12.25, ref Degree, ref Minute, ref Second, ref Direction);
      Assert.Equal((-12, -15, TCardinalPoint.cpSouth), (Degree, Minute, Direction));
      Assert.Equal(0.0, Second, 9);
      // 0.5125° × 60 = 30.75 minutes, and 0.75 × 60 = 45 seconds.
      Gps.LatitudeDecimalDegreesToDMS(45.5125, ref Degree, ref Minute, ref Second, ref Direction);
      Assert.Equal((45, 30, TCardinalPoint.cpNorth), (Degree, Minute, Direction));
      Assert.Equal(45.0, Second, 9);
      Gps.LongitudeDecimalDegreesToDMS(-8.25, ref Degree, ref Minute, ref Second, ref Direction);
      Assert.Equal((-8, -15, TCardinalPoint.cpWest), (Degree, Minute, Direction));
      Gps.LongitudeDecimalDegreesToDMS(8.25, ref Degree, ref Minute, ref Second, ref Direction);
      Assert.Equal(TCardinalPoint.cpEast, Direction);
    }

    [Fact]
    public void AddSeconds_CarriesIntoMinutesAndDegrees_AndClamps()
    {
      TZalviRa Gps = Sample();
      Gps.Latitude_Degree = 10; Gps.Latitude_Minute = 59; Gps.Latitude_Second = 50.0;
      // 10°59'50" plus 20.25 s is 39610.25 s in all, which carries to 11°00'10.25".
      Gps.AddSecondsToLatitude(20.25);
      Assert.Equal((11, 0, 10.25), (Gps.Latitude_Degree, Gps.Latitude_Minute, Gps.Latitude_Second));
      // Subtracting 40000 s from 39610.25 s would go below zero, so the result is clamped to
      // 0°0'0".
      Gps.AddSecondsToLatitude(-40000.0);
      Assert.Equal((0, 0, 0.0), (Gps.Latitude_Degree, Gps.Latitude_Minute, Gps.Latitude_Second));
      Gps.AddSecondsToLatitude(90 * 3600 - 0.5);
      Assert.Equal((89, 59, 59.5), (Gps.Latitude_Degree, Gps.Latitude_Minute, Gps.Latitude_Second));
      // 89°59'59.5" plus 1 s would pass 90°, so it stops at exactly 90°0'0".
      Gps.AddSecondsToLatitude(1.0);
      Assert.Equal((90, 0, 0.0), (Gps.Latitude_Degree, Gps.Latitude_Minute, Gps.Latitude_Second));
      // 8°15'00" is 29700 s, one second short of the amount subtracted, so the longitude clamps to
      // zero.
      Gps.AddSecondsToLongitude(-8 * 3600 - 15 * 60 - 1);
      Assert.Equal((0, 0, 0.0), (Gps.Longitude_Degree, Gps.Longitude_Minute, Gps.Longitude_Second));
      Gps.AddSecondsToLongitude(179 * 3600 + 3599);
      Assert.Equal((179, 59, 59.0), (Gps.Longitude_Degree, Gps.Longitude_Minute, Gps.Longitude_Second));
      Gps.AddSecondsToLongitude(1.0);
      Assert.Equal((180, 0, 0.0), (Gps.Longitude_Degree, Gps.Longitude_Minute, Gps.Longitude_Second));
      // Clamping at zero left the hemisphere unchanged.
      Assert.Equal(TCardinalPoint.cpNorth, Gps.Latitude_Direction);
    }

    [Fact]
    public void Transmit_WritesTheSentencesToTheDeviceHandle()
    {
      TZalviRa Gps = Sample();
      string Path = System.IO.Path.GetTempFileName();
      try
      {
        using(FileStream Device = new FileStream(Path, FileMode.Create, FileAccess.Write))
        {
          // The raw handle is valid only while Device is open, so Transmit runs inside the using.
          // The file is read after the stream is closed.
          Gps.ComDevice = Device.SafeFileHandle.DangerousGetHandle();
          Gps.Transmit();
        }
        Assert.Equal(Gps.GetNMEA(), File.ReadAllText(Path));
        // No port name was set, so GetSerialPort is empty even though Transmit wrote to the
        // handle.
        Assert.Equal("", Gps.GetSerialPort());
      } finally {
        File.Delete(Path);
      }
    }

    [Fact]
    public void Components_AreOwnedNamedFoundAndFreed()
    {
      TZalviRa Owner = Sample();
      TZalviRa Gps = (TZalviRa)new TZalviRa.TZalviRaClass().__n44d8890f883820620ec58307(Owner);
      Gps.set_Name("Gps1");
      Gps.Tag = 7;
      // The lookup uses a differently cased name, so this shows both that Owner owns Gps and that
      // the search ignores case.
      Assert.Same(Gps, Owner.FindComponent("GPS1"));
      Assert.Equal((object)7, Gps.Tag);
      TZalviRa Other = new TZalviRa(null);
      Owner.InsertComponent(Other);
      int Count = 0;
      foreach(System.ComponentModel.Component C in Owner) Count = Count + 1;
      Assert.Equal(2, Count);
      Gps.Free();
      // Freeing Gps removes it from its owner's list.
      Assert.Null(Owner.FindComponent("Gps1"));
      Owner.RemoveComponent(Other);
      Owner.InsertComponent(Gps = new TZalviRa(null));
      Owner.DestroyComponents();
      // DestroyComponents disposes the one remaining owned component and empties the list.
      Assert.False(Owner.GetEnumerator().MoveNext());
      // ClassType yields a TZalviRaClass because TZalviRa declares that nested class.
      TZalviRa.TZalviRaClass Class = (TZalviRa.TZalviRaClass)Owner.ClassType();
      Assert.Equal("TZalviRa", TZalviRa.ClassName(Class));
      Assert.True(TZalviRa.ClassNameIs(Class, "tzalvira"));
      Assert.True(TZalviRa.InheritsFrom(Class, TZalviRa.ClassParent(Class)));
    }
  }
}
