/*
 * The other half of the partial class TZalviRa: the enums its properties use, the private fields
 * that hold position, motion, precision, time and settings, the device handle that Transmit
 * writes to, and the unit class ZalviRa.Units.ZalviRa.
 */
using System;

namespace ZalviRa
{
  /// <summary>
  /// The hemisphere of a latitude (cpNorth, cpSouth), of a longitude (cpEast, cpWest), or the
  /// E or W side of the magnetic variation.
  /// </summary>
  public enum TCardinalPoint : byte
  {
    cpNorth,
    cpSouth,
    cpEast,
    cpWest
  }

  /// <summary>
  /// One bit for each sentence kind that GetNMEA can produce.
  /// </summary>
  [Flags]
  public enum TNMEACommands
  {
    GPGLL = 0x01,
    GPGGA = 0x02,
    GPVTG = 0x04,
    GPRMC = 0x08,
    GPGSA = 0x10,
    GPGSV = 0x20,
    GPZDA = 0x40
  }

  public partial class TZalviRa
  {
    protected internal int FLatDeg, FLatMin, FLongDeg, FLongMin;
    protected internal double FLatSec, FLongSec, FSpeed, FHeading, FAltitude, FMagnetic_Variation, FMagnetic_Heading;
    protected internal double FPDOP, FHDOP, FVDOP, FGeo_Height, FVersion;
    protected internal TCardinalPoint FLatDir, FLongDir, FDeclination;
    protected internal bool FUseSystemDateTime, FMessageAlert, FRegistered, Disposed_;
    protected internal Borland.Delphi.TDateTime FUTCDateTime;
    protected internal string FCommPort;
    protected internal TNMEACommands FCommands;
    /// <summary>
    /// The handle of the opened serial device. The caller opens the device and sets it; Transmit
    /// writes the sentences to it.
    /// </summary>
    public IntPtr ComDevice;
  }
}

namespace ZalviRa.Units
{
  /// <summary>
  /// The unit class of the ZalviRa unit. The unit has no initialization of its own.
  /// </summary>
  public class ZalviRa
  {
  }
}
