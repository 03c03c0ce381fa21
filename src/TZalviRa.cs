/*
 * Simulates a satellite positioning receiver as a designer-visible component. Position, motion,
 * precision and time live in private fields and are changed through properties. Some setters
 * range-check and drop bad values, showing an error dialog only when MessageAlert is on. GetNMEA
 * builds the enabled sentence kinds in a fixed order by calling the GetGP* builders. Each builder
 * formats its fields with MaxLenStr, ReplaceDecimalSeparatorEx and the latitude, longitude and
 * time helpers, then appends '*', a GetNMEACheckSum checksum and CRLF. Transmit turns that text
 * into bytes for the ComDevice handle, and the rest of the class forwards component plumbing to
 * the Borland helper classes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using ZalviRa;

namespace ZalviRa
{
  [Borland.Delphi.TUnitNameAttribute("ZalviRa")]
  public partial class TZalviRa : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// Reports whether a top-level window of class "TAppBuilder" exists. FindWindow returns zero
    /// when none is found, so any nonzero handle counts as true. The constructor uses this to
    /// decide whether to end the application.
    /// </summary>
    internal bool RunningInTheIDE()
    {
      bool RunningInTheIDE;
      RunningInTheIDE = Borland.Vcl.Units.Windows.FindWindow("TAppBuilder",null) != 0;
      return RunningInTheIDE;
    }
    /// <summary>
    /// Builds a copy of s in which every character equal to the current locale's DecimalSeparator
    /// is replaced by DS, one character at a time. The sentence builders pass ".", so numbers from
    /// FloatToStr always carry a dot. For example, "12,5" becomes "12.5" when the separator is a
    /// comma. A null or empty s yields "".
    /// </summary>
    protected internal string ReplaceDecimalSeparatorEx(string s, string DS)
    {
      int ISub;
      int Count;
      string Result = "";
      Count = (s != null ? s.Length : 0);
      ISub = 1;
      // The loop runs only when s has at least one character. Count is raised by one so the
      // do-while stops right after the last index has been processed.
      if(Count >= ISub) {
        Count = Count + 1;
        do {
          // Compares one character at a time as strings with ordinal comparison, so the match is
          // exact and not culture-aware.
          if(string.Compare(s[ISub - 1].ToString(), Borland.Vcl.Units.SysUtils.DecimalSeparator.ToString(), StringComparison.Ordinal) == 0)
          {
            Result = Result + DS;
          } else {
            Result = Result + s[ISub - 1].ToString();
          }
          ISub = ISub + 1;
        }
        while(ISub != Count);
      }
      return Result;
    }
    /// <summary>
    /// Produces the two-hex-digit checksum of a sentence: the XOR of every character after the
    /// leading '$' up to the end of str. Callers compute it before appending '*' and the checksum,
    /// so neither is included. Example: "$AB" gives 0x41 ^ 0x42 = 0x03, returned as "03". The
    /// method expects str to have at least two characters, since str[1] is read first.
    /// </summary>
    protected internal string GetNMEACheckSum(string str)
    {
      int ISub;
      int Count;
      // Seeds the XOR with the second character. The loop then continues from index 2, because ISub
      // counts one-based positions and starts at 3.
      int CheckSum = str[1];
      Count = (str != null ? str.Length : 0);
      ISub = 3;
      if(Count >= ISub) {
        Count = Count + 1;
        do {
          CheckSum = CheckSum ^ str[ISub - 1];
          ISub = ISub + 1;
        }
        while(ISub != Count);
      }
      // IntToHex pads to at least two digits, so a checksum of 3 becomes "03".
      string Result = Borland.Vcl.Units.SysUtils.IntToHex(CheckSum, 2);
      return Result;
    }
    /// <summary>
    /// Left-pads s with c up to MaxLen. When s is already that long or longer, it keeps only the
    /// first MaxLen characters. Examples: ("7", 2, '0') gives "07" and ("123", 2, '0') gives "12".
    /// Every sentence builds its fixed-width numeric fields with this method.
    /// </summary>
    protected internal string MaxLenStr(string s, int MaxLen, char c)
    {
      int i, j;
      string Result = "";
      if((s != null ? s.Length : 0) < MaxLen) {
        i = MaxLen - (s != null ? s.Length : 0);
        j = 1;
        int Count = i;
        int ISub = j;
        // After this step i holds the number of pad characters needed. The loop counts it down to
        // zero, appending exactly that many c characters before s is added.
        i = i - j + 1;
        if(Count >= ISub) {
          do {
            Result = Result + c;
            i = i - 1;
          }
          while(i != 0);
        }
        Result += s;
      } else {
        Result = MaxLen > 0 ? s.Substring(0, MaxLen) : "";
      }
      return Result;
    }
    /// <summary>
    /// Pads the same way as MaxLenStr, but when s is too long it keeps the last MaxLen characters
    /// instead of the first. Example: ("12345", 3, '0') gives "345". GetUTCDateStr uses this to
    /// keep only the final two digits of the year.
    /// </summary>
    protected internal string MaxLenStrInv(string s, int MaxLen, char c)
    {
      int i, j;
      string Result = "";
      if((s != null ? s.Length : 0) < MaxLen) {
        i = MaxLen - (s != null ? s.Length : 0);
        j = 1;
        int Count = i;
        int ISub = j;
        i = i - j + 1;
        if(Count >= ISub) {
          do {
            Result = Result + c;
            i = i - 1;
          }
          while(i != 0);
        }
        Result += s;
      } else {
        Result = MaxLen > 0 ? s.Substring(s.Length - MaxLen, MaxLen) : "";
      }
      return Result;
    }
    /// <summary>
    /// Accepts 0 to 90 inclusive. Any other value leaves FLatDeg unchanged and, only when
    /// FMessageAlert is true, shows a modal error dialog. No exception is raised, so a caller
    /// cannot tell that the value was dropped.
    /// </summary>
    protected internal void SetLatDeg(int Value)
    {
      if(Value < 0 || Value > 90) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Latitude Degree must be between 0 and 90.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FLatDeg = Value;
      }
    }
    /// <summary>
    /// Accepts 0 to 59. A value of 60 or more is dropped in the same silent-or-dialog way.
    /// </summary>
    protected internal void SetLatMin(int Value)
    {
      if(Value < 0 || Value >= 60) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Latitude Minute must be between 0 and 60.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FLatMin = Value;
      }
    }
    /// <summary>
    /// Accepts seconds in [0, 60), and fractional values are kept as given.
    /// </summary>
    protected internal void SetLatSec(double Value)
    {
      if(Value < 0.0 || Value >= 60.0) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Latitude Second must be between 0 and 60.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FLatSec = Value;
      }
    }
    /// <summary>
    /// Accepts 0 to 180 inclusive, and the same drop-or-dialog rule applies.
    /// </summary>
    protected internal void SetLongDeg(int Value)
    {
      if(Value < 0 || Value > 180) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Longitude Degree must be between 0 and 180.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FLongDeg = Value;
      }
    }
    /// <summary>
    /// Accepts 0 to 59, the same as SetLatMin.
    /// </summary>
    protected internal void SetLongMin(int Value)
    {
      if(Value < 0 || Value >= 60) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Longitude Minute must be between 0 and 60.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FLongMin = Value;
      }
    }
    /// <summary>
    /// Accepts seconds in [0, 60), the same as SetLatSec.
    /// </summary>
    protected internal void SetLongSec(double Value)
    {
      if(Value < 0.0 || Value >= 60.0) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Longitude Second must be between 0 and 60.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FLongSec = Value;
      }
    }
    /// <summary>
    /// Accepts [0, 360). Because 360 itself is rejected, a full turn must be given as 0.
    /// </summary>
    protected internal void SetHeading(double Value)
    {
      if(Value < 0.0 || Value >= 360.0) {
        if(FMessageAlert)
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("Heading must be between 0 and 360.", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        }
      } else {
        FHeading = Value;
      }
    }
    /// <summary>
    /// Formats the UTC date as DDMMYY for the RMC sentence. MaxLenStrInv keeps only the last two
    /// year digits.
    /// </summary>
    protected internal string GetUTCDateStr()
    {
      string Result;
      ushort Year = 0, Month = 0, Day = 0;
      Borland.Vcl.Units.SysUtils.DecodeDate(GetUTCDateTime(), ref Year, ref Month, ref Day);
      Result = MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Day), 2, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Month), 2, '0') + MaxLenStrInv(Borland.Vcl.Units.SysUtils.IntToStr(Year), 2, '0');
      return Result;
    }
    /// <summary>
    /// Formats the UTC date as DDMMYYYY for the ZDA sentence, with the year padded to four digits.
    /// </summary>
    protected internal string GetUTCDateLongStr()
    {
      string Result;
      ushort Year = 0, Month = 0, Day = 0;
      Borland.Vcl.Units.SysUtils.DecodeDate(GetUTCDateTime(), ref Year, ref Month, ref Day);
      Result = MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Day), 2, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Month), 2, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Year), 4, '0');
      return Result;
    }
    /// <summary>
    /// Formats UTC time as HHMMSS.sss with zero padding. For example, 9:05:03 and 7 ms becomes
    /// "090503.007".
    /// </summary>
    protected internal string GetUTCTimeStr()
    {
      string Result;
      ushort Hour = 0, Min = 0, Sec = 0, MSec = 0;
      Borland.Vcl.Units.SysUtils.DecodeTime(GetUTCDateTime(), ref Hour, ref Min, ref Sec, ref MSec);
      Result = MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Hour), 2, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Min), 2, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(Sec), 2, '0') + "." + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(MSec), 3, '0');
      return Result;
    }
    /// <summary>
    /// When UseSystemDateTime is on, converts local Now to UTC by adding the Windows Bias plus
    /// whichever standard or daylight bias GetTimeZoneInformation reports as active, or the Bias
    /// alone when the zone has no daylight saving time and its state is unknown. The biases are
    /// in minutes, so dividing by 1440 turns them into a fraction of a day for TDateTime
    /// arithmetic. Example: Bias -60 with StandardBias 0 subtracts 60/1440 of a day, which is one
    /// hour. When UseSystemDateTime is off, the stored FUTCDateTime is returned unchanged.
    /// </summary>
    protected internal Borland.Delphi.TDateTime GetUTCDateTime()
    {
      Borland.Delphi.TDateTime Result;
      uint tzFlag;
      Borland.Vcl._TIME_ZONE_INFORMATION tzInfo;
      if(FUseSystemDateTime)
      {
        tzFlag = Borland.Vcl.Units.Windows.GetTimeZoneInformation(out tzInfo);
        switch( tzFlag ) {
          case Borland.Vcl.Units.Windows.TIME_ZONE_ID_STANDARD:
            Result = Borland.Vcl.Units.SysUtils.Now() + ((tzInfo.StandardBias + tzInfo.Bias) / 1440.0);
            return Result;
          case Borland.Vcl.Units.Windows.TIME_ZONE_ID_DAYLIGHT:
            Result = Borland.Vcl.Units.SysUtils.Now() + ((tzInfo.DaylightBias + tzInfo.Bias) / 1440.0);
            return Result;
          default:
            Result = Borland.Vcl.Units.SysUtils.Now() + (tzInfo.Bias / 1440.0);
            return Result;
        }
      } else {
        Result = FUTCDateTime;
        return Result;
      }
    }
    /// <summary>
    /// Reverses the system branch of GetUTCDateTime by subtracting the same active bias from the
    /// UTC value. Because it reads GetUTCDateTime, a stored UTCDateTime is also shifted by this
    /// machine's time zone.
    /// </summary>
    protected internal Borland.Delphi.TDateTime GetLocalDateTime()
    {
      Borland.Delphi.TDateTime Result;
      uint tzFlag;
      Borland.Vcl._TIME_ZONE_INFORMATION tzInfo;
      tzFlag = Borland.Vcl.Units.Windows.GetTimeZoneInformation(out tzInfo);
      switch( tzFlag ) {
        case Borland.Vcl.Units.Windows.TIME_ZONE_ID_STANDARD:
          Result = GetUTCDateTime() - ((tzInfo.StandardBias + tzInfo.Bias) / 1440.0);
          return Result;
        case Borland.Vcl.Units.Windows.TIME_ZONE_ID_DAYLIGHT:
          Result = GetUTCDateTime() - ((tzInfo.DaylightBias + tzInfo.Bias) / 1440.0);
          return Result;
        default:
          Result = GetUTCDateTime() - (tzInfo.Bias / 1440.0);
          return Result;
      }
    }
    /// <summary>
    /// Writes latitude in the NMEA form DDMM.mmmm,N or S, converting seconds to a four-digit
    /// fraction of a minute. Example: 45°07'30" North gives 30/60*10000 = 5000, so "4507.5000,N".
    /// Any direction other than cpNorth produces "S".
    /// </summary>
    protected internal string GetLatitudeStr()
    {
      string Result = MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(FLatDeg), 2, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(FLatMin), 2, '0') + "." + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(System.Convert.ToInt64(System.Math.Round(FLatSec / 60.0 * 10000.0))), 4, '0') + ",";
      if(FLatDir == TCardinalPoint.cpNorth)
      {
        Result += "N";
      } else {
        Result += "S";
      }
      return Result;
    }
    /// <summary>
    /// Works like GetLatitudeStr but with a three-digit degree field. For example, 8°15'0" East
    /// gives "00815.0000,E". Any direction other than cpEast yields "W".
    /// </summary>
    protected internal string GetLongitudeStr()
    {
      string Result = MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(FLongDeg), 3, '0') + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(FLongMin), 2, '0') + "." + MaxLenStr(Borland.Vcl.Units.SysUtils.IntToStr(System.Convert.ToInt64(System.Math.Round(FLongSec / 60.0 * 10000.0))), 4, '0') + ",";
      if(FLongDir == TCardinalPoint.cpEast)
      {
        Result += "E";
      } else {
        Result += "W";
      }
      return Result;
    }
    /// <summary>
    /// Gives the hemisphere letter written after magnetic variation in RMC. Only cpEast produces
    /// "E"; every other value gives "W".
    /// </summary>
    protected internal string GetDeclinationStr()
    {
      string Result;
      if(FDeclination == TCardinalPoint.cpEast)
      {
        Result = "E";
      } else {
        Result = "W";
      }
      return Result;
    }
    /// <summary>
    /// Copies each character of AStr into one byte by a cast, which keeps only the low eight bits.
    /// The generated sentences are plain ASCII, so nothing is lost for them. A null string gives an
    /// empty array.
    /// </summary>
    protected internal byte[] ArrayOfByte(string AStr)
    {
      int i, Count;
      byte[] _Result = new byte[AStr != null ? AStr.Length : 0];
      Count = (AStr != null ? AStr.Length : 0) - 1;
      i = 0;
      if(Count >= i) {
        Count = Count + 1;
        do {
          _Result[i] = (byte)(AStr[i]);
          i = i + 1;
        }
        while(i != Count);
      }
      return _Result;
    }
    /// <summary>
    /// Hidden from the property inspector. It reports the value the constructor stores in FVersion.
    /// </summary>
    [BrowsableAttribute(false)]
    public double Version { get {
      double Result = FVersion;
      return Result;
    }}
    /// <summary>
    /// First registers with the owner through TComponentHelper.Create. Because FRegistered is set
    /// false just before the check, the information dialog appears on every construction. If
    /// RunningInTheIDE finds no matching window, Application.Terminate is called. The constructor
    /// does not return there, so the defaults below are still assigned.
    /// </summary>
    public TZalviRa(System.ComponentModel.Component AOwner)
    {
      TComponentHelper.Create(this,AOwner);
      FVersion = 1.3;
      FRegistered = false;
      if(!FRegistered)
      {
        Borland.Vcl.Units.Dialogs.MessageDlg("ZalviRa - Demo version by Pelnotix Soft.", Borland.Vcl.TMsgDlgType.mtInformation, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
        if(!RunningInTheIDE())
        {
          Borland.Vcl.Units.Dialogs.MessageDlg("ZalviRa demo version runs only with Delphi/C++Builder IDE.", Borland.Vcl.TMsgDlgType.mtInformation, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
          Borland.Vcl.Units.Forms.Application.Terminate();
        }
      }
      // The default position is 0°0'0" North and 0°0'0" East, with all motion and precision values
      // at zero.
      FLatDeg = 0;
      FLatMin = 0;
      FLatSec = 0.0;
      FLatDir = TCardinalPoint.cpNorth;
      FLongDeg = 0;
      FLongMin = 0;
      FLongSec = 0.0;
      FLongDir = TCardinalPoint.cpEast;
      FSpeed = 0.0;
      FHeading = 0.0;
      FAltitude = 0.0;
      FMagnetic_Variation = 0.0;
      FMagnetic_Heading = 0.0;
      FDeclination = TCardinalPoint.cpEast;
      FPDOP = 0.0;
      FHDOP = 0.0;
      FVDOP = 0.0;
      FGeo_Height = 0.0;
      // FUseSystemDateTime must be true before the next call, so that FUTCDateTime is seeded from
      // the system clock rather than from its own current value.
      FUseSystemDateTime = true;
      FUTCDateTime = GetUTCDateTime();
      FMessageAlert = true;
      FCommPort = "";
      // Goes through the Commands property so that all seven sentence kinds start enabled.
      Commands = TNMEACommands.GPGLL | TNMEACommands.GPGGA | TNMEACommands.GPVTG | TNMEACommands.GPRMC | TNMEACommands.GPGSA | TNMEACommands.GPGSV | TNMEACommands.GPZDA;
    }
    /// <summary>
    /// The Disposed_ flag makes repeated calls harmless, so base.Dispose runs only once per
    /// instance.
    /// </summary>
    public virtual void Dispose()
    {
      if(!Disposed_) {
        base.Dispose();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Concatenates the enabled sentences in the fixed order ZDA, GGA, GLL, VTG, RMC, GSA, GSV,
    /// each already carrying its checksum and CRLF. With no flags set it returns "". Each builder
    /// reads the clock separately, so when system time is used the times in one batch can differ
    /// slightly.
    /// </summary>
    public string GetNMEA()
    {
      string Result = "";
      if((FCommands & TNMEACommands.GPZDA) != 0)
      {
        Result += GetGPZDA();
      }
      if((FCommands & TNMEACommands.GPGGA) != 0)
      {
        Result += GetGPGGA();
      }
      if((FCommands & TNMEACommands.GPGLL) != 0)
      {
        Result += GetGPGLL();
      }
      if((FCommands & TNMEACommands.GPVTG) != 0)
      {
        Result += GetGPVTG();
      }
      if((FCommands & TNMEACommands.GPRMC) != 0)
      {
        Result += GetGPRMC();
      }
      if((FCommands & TNMEACommands.GPGSA) != 0)
      {
        Result += GetGPGSA();
      }
      if((FCommands & TNMEACommands.GPGSV) != 0)
      {
        // GSV is emitted as three constant sentences marked 3 total and numbered 1 to 3 with 11
        // satellites in view. Only their checksums are computed here, and none of the component's
        // fields affect them.
        string S = "$GPGSV,3,1,11,13,75,063,30,01,45,071,28,16,18,048,33,04,43,224,";
        S = S + "*" + GetNMEACheckSum(S) + "\r\n";
        Result += S;
        S = "$GPGSV,3,2,11,24,43,287,40,27,45,181,,02,28,071,,20,11,125,";
        S = S + "*" + GetNMEACheckSum(S) + "\r\n";
        Result += S;
        S = "$GPGSV,3,3,11,08,16,196,50,10,10,300,,06,09,351,";
        S = S + "*" + GetNMEACheckSum(S) + "\r\n";
        Result += S;
      }
      return Result;
    }
    /// <summary>
    /// ZDA carries time and the DDMMYYYY date, with the local zone hours and minutes written as
    /// "00,00".
    /// </summary>
    public string GetGPZDA()
    {
      string Result = "$GPZDA," + GetUTCTimeStr() + "," + GetUTCDateLongStr() + ",00,00";
      // The checksum covers the text built so far, and '*' is added only after it is computed.
      Result = Result + "*" + GetNMEACheckSum(Result) + "\r\n";
      return Result;
    }
    /// <summary>
    /// GGA uses a fixed fix quality of 1 and a fixed count of 4 satellites. HDOP, altitude and
    /// geoid height come from the fields, with unit M. The trailing differential fields stay empty.
    /// </summary>
    public string GetGPGGA()
    {
      string Result = "$GPGGA," + GetUTCTimeStr() + "," + GetLatitudeStr() + "," + GetLongitudeStr();
      Result = Result + ",1,4," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FHDOP), ".") + "," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FAltitude), ".") + ",M," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FGeo_Height), ".") + ",M,,";
      Result = Result + "*" + GetNMEACheckSum(Result) + "\r\n";
      return Result;
    }
    /// <summary>
    /// GLL writes position and then time, with status A and mode A fixed.
    /// </summary>
    public string GetGPGLL()
    {
      string Result = "$GPGLL," + GetLatitudeStr() + "," + GetLongitudeStr() + "," + GetUTCTimeStr() + ",A,A";
      Result = Result + "*" + GetNMEACheckSum(Result) + "\r\n";
      return Result;
    }
    /// <summary>
    /// GSA has fixed text for automatic mode, the 3D fix type and satellite IDs 13, 01, 16 and 24.
    /// Only PDOP, HDOP and VDOP vary.
    /// </summary>
    public string GetGPGSA()
    {
      string Result = "$GPGSA,A,3,13,01,16,,24,,,,,,,," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FPDOP), ".") + "," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FHDOP), ".") + "," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FVDOP), ".");
      Result = Result + "*" + GetNMEACheckSum(Result) + "\r\n";
      return Result;
    }
    /// <summary>
    /// RMC carries time, status A, position, speed, true heading, the DDMMYY date, magnetic
    /// variation with its E or W letter from Declination, and mode A.
    /// </summary>
    public string GetGPRMC()
    {
      string Result = "$GPRMC," + GetUTCTimeStr() + ",A," + GetLatitudeStr() + "," + GetLongitudeStr();
      Result = Result + "," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FSpeed), ".") + "," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FHeading), ".");
      Result = Result + "," + GetUTCDateStr() + "," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FMagnetic_Variation), ".") + "," + GetDeclinationStr() + ",A";
      Result = Result + "*" + GetNMEACheckSum(Result) + "\r\n";
      return Result;
    }
    /// <summary>
    /// VTG carries true heading, magnetic heading, speed in knots, and the same speed converted to
    /// km/h through KnotsToKmh. Speed is therefore treated as knots.
    /// </summary>
    public string GetGPVTG()
    {
      string Result = "$GPVTG," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FHeading), ".") + ",T," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FMagnetic_Heading), ".") + ",M," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(FSpeed), ".") + ",N," + ReplaceDecimalSeparatorEx(Borland.Vcl.Units.SysUtils.FloatToStr(KnotsToKmh(FSpeed)), ".") + ",K,A";
      Result = Result + "*" + GetNMEACheckSum(Result) + "\r\n";
      return Result;
    }
    public double GetLatitudeAsDecimalDegrees()
    {
      double Result = DMSToDecimalDegrees(FLatDeg, FLatMin, FLatSec, FLatDir);
      return Result;
    }
    public double GetLongitudeAsDecimalDegrees()
    {
      double Result = DMSToDecimalDegrees(FLongDeg, FLongMin, FLongSec, FLongDir);
      return Result;
    }
    /// <summary>
    /// Uses a factor of 0.5397 knots per km/h, so 100 km/h gives 53.97 knots.
    /// </summary>
    public double KmhToKnots(double pSpeed)
    {
      double Result = 0.5397 * pSpeed;
      return Result;
    }
    /// <summary>
    /// Divides by the same factor, so it inverts KmhToKnots: 53.97 knots gives 100 km/h.
    /// </summary>
    public double KnotsToKmh(double pSpeed)
    {
      double Result = pSpeed / 0.5397;
      return Result;
    }
    /// <summary>
    /// Uses 1.609344 km per statute mile, so 16.09344 km gives 10 miles.
    /// </summary>
    public double KmToMiles(double pDist)
    {
      double Result = pDist / 1.609344;
      return Result;
    }
    /// <summary>
    /// Multiplies by the same 1.609344, so 10 miles gives 16.09344 km.
    /// </summary>
    public double MilesToKm(double pDist)
    {
      double Result = pDist * 1.609344;
      return Result;
    }
    /// <summary>
    /// Adds fractional minutes and seconds onto the degrees. Example: 45, 30, 36 gives 45 + 0.5 +
    /// 0.01 = 45.51.
    /// </summary>
    public double DMSToDecimalDegrees(int Degree, int Minute, double Second, TCardinalPoint Direction)
    {
      double Result = Degree + (Minute / 60.0) + (Second / 3600.0);
      if((Direction == TCardinalPoint.cpWest) || (Direction == TCardinalPoint.cpSouth))
      {
        Result = -1 * Result;
      }
      return Result;
    }
    /// <summary>
    /// Splits decimal degrees by truncating toward zero at each step. Example: 45.5125 gives degree
    /// 45, DecMinute 30.75, minute 30 and second 45. For negative input all three parts stay
    /// negative, e.g. -12.25 gives -12, -15, 0 with Direction cpSouth. The results go only to the ref
    /// parameters and never through the Set* range checks.
    /// </summary>
    public void LatitudeDecimalDegreesToDMS(double DecDegree, ref int Degree, ref int Minute, ref double Second, ref TCardinalPoint Direction)
    {
      double DecMinute;
      // Int truncates toward zero, and Round only converts the already whole value for
      // Convert.ToInt32.
      Degree = System.Convert.ToInt32(System.Math.Round(Borland.Delphi.Units.System.Int(DecDegree)));
      DecMinute = (DecDegree - Degree) * 60;
      Minute = System.Convert.ToInt32(System.Math.Round(Borland.Delphi.Units.System.Int(DecMinute)));
      Second = (DecMinute - Minute) * 60;
      if(DecDegree < 0.0)
      {
        Direction = TCardinalPoint.cpSouth;
      } else {
        Direction = TCardinalPoint.cpNorth;
      }
    }
    /// <summary>
    /// Uses the same arithmetic as LatitudeDecimalDegreesToDMS. Only the Direction chosen from the
    /// sign differs.
    /// </summary>
    public void LongitudeDecimalDegreesToDMS(double DecDegree, ref int Degree, ref int Minute, ref double Second, ref TCardinalPoint Direction)
    {
      double DecMinute;
      Degree = System.Convert.ToInt32(System.Math.Round(Borland.Delphi.Units.System.Int(DecDegree)));
      DecMinute = (DecDegree - Degree) * 60;
      Minute = System.Convert.ToInt32(System.Math.Round(Borland.Delphi.Units.System.Int(DecMinute)));
      Second = (DecMinute - Minute) * 60;
      if(DecDegree < 0.0)
      {
        Direction = TCardinalPoint.cpWest;
      } else {
        Direction = TCardinalPoint.cpEast;
      }
    }
    /// <summary>
    /// Builds the full sentence batch, converts it to bytes and hands it to WriteFile on the handle
    /// held in ComDevice.
    /// </summary>
    public void Transmit()
    {
      uint BytesWritten;
      byte[] Buffer = ArrayOfByte(GetNMEA());
      Borland.Vcl.Units.Windows.WriteFile((int)ComDevice, Buffer, (uint)Buffer.Length, out BytesWritten, IntPtr.Zero);
    }
    /// <summary>
    /// Returns the stored port name. The constructor sets it to "".
    /// </summary>
    public string GetSerialPort()
    {
      string Result = FCommPort;
      return Result;
    }
    /// <summary>
    /// Moves latitude by a signed number of arc seconds. The position is flattened to total
    /// seconds, shifted, and split back into degrees, minutes and seconds, with the fractional part
    /// carried into FLatSec. Example: 10°59'50" plus 20 is 39590 + 20 = 39610 s, which gives
    /// 11°0'10". Totals below zero clamp to 0°0'0", totals of 90° or more clamp to 90°0'0", and the
    /// hemisphere is never changed.
    /// </summary>
    public void AddSecondsToLatitude(double seconds)
    {
      double TotalSeconds;
      int WholeSeconds;
      TotalSeconds = FLatDeg * 3600 + FLatMin * 60 + FLatSec + seconds;
      // Takes whole seconds as an int for the integer divisions below. Frac(TotalSeconds) restores
      // the fractional part afterwards.
      WholeSeconds = System.Convert.ToInt32(System.Math.Truncate(TotalSeconds));
      // WholeSeconds / 3600 is integer division, so exactly 90°0'0" falls into the else branch,
      // which stores that same value.
      if((TotalSeconds >= 0.0) && ((WholeSeconds / 3600) < 90))
      {
        FLatDeg = WholeSeconds / 3600;
        WholeSeconds = WholeSeconds - (FLatDeg * 3600);
        FLatMin = WholeSeconds / 60;
        WholeSeconds = WholeSeconds - (FLatMin * 60);
        FLatSec = WholeSeconds + Borland.Delphi.Units.System.Frac(TotalSeconds);
      } else {
        if(TotalSeconds < 0.0)
        {
          FLatDeg = 0;
          FLatMin = 0;
          FLatSec = 0.0;
        } else {
          FLatDeg = 90;
          FLatMin = 0;
          FLatSec = 0.0;
        }
      }
    }
    /// <summary>
    /// Works the same way as AddSecondsToLatitude, but with a 180° upper clamp for longitude.
    /// </summary>
    public void AddSecondsToLongitude(double seconds)
    {
      double TotalSeconds;
      int WholeSeconds;
      TotalSeconds = FLongDeg * 3600 + FLongMin * 60 + FLongSec + seconds;
      WholeSeconds = System.Convert.ToInt32(System.Math.Truncate(TotalSeconds));
      if((TotalSeconds >= 0.0) && ((WholeSeconds / 3600) < 180))
      {
        FLongDeg = WholeSeconds / 3600;
        WholeSeconds = WholeSeconds - (FLongDeg * 3600);
        FLongMin = WholeSeconds / 60;
        WholeSeconds = WholeSeconds - (FLongMin * 60);
        FLongSec = WholeSeconds + Borland.Delphi.Units.System.Frac(TotalSeconds);
      } else {
        if(TotalSeconds < 0.0)
        {
          FLongDeg = 0;
          FLongMin = 0;
          FLongSec = 0.0;
        } else {
          FLongDeg = 180;
          FLongMin = 0;
          FLongSec = 0.0;
        }
      }
    }
    /// <summary>
    /// The setter goes through SetLatDeg, so an out-of-range value is dropped rather than stored.
    /// The minute and second properties below behave the same way.
    /// </summary>
    [BrowsableAttribute(true)]
    public int Latitude_Degree { get {
      int Result = FLatDeg;
      return Result;
    } set {
      SetLatDeg(value);
    }}
    [BrowsableAttribute(true)]
    public int Latitude_Minute { get {
      int Result = FLatMin;
      return Result;
    } set {
      SetLatMin(value);
    }}
    [BrowsableAttribute(true)]
    public double Latitude_Second { get {
      double Result = FLatSec;
      return Result;
    } set {
      SetLatSec(value);
    }}
    /// <summary>
    /// The direction is stored with no check. Any value other than cpNorth is written as "S".
    /// </summary>
    [BrowsableAttribute(true)]
    public TCardinalPoint Latitude_Direction { get {
      TCardinalPoint Result = FLatDir;
      return Result;
    } set {
      FLatDir = value;
    }}
    /// <summary>
    /// Longitude degree, minute and second setters route through their Set* methods and follow the
    /// same drop-or-dialog rule.
    /// </summary>
    [BrowsableAttribute(true)]
    public int Longitude_Degree { get {
      int Result = FLongDeg;
      return Result;
    } set {
      SetLongDeg(value);
    }}
    [BrowsableAttribute(true)]
    public int Longitude_Minute { get {
      int Result = FLongMin;
      return Result;
    } set {
      SetLongMin(value);
    }}
    [BrowsableAttribute(true)]
    public double Longitude_Second { get {
      double Result = FLongSec;
      return Result;
    } set {
      SetLongSec(value);
    }}
    /// <summary>
    /// The direction is stored unchecked. Any value other than cpEast is written as "W".
    /// </summary>
    [BrowsableAttribute(true)]
    public TCardinalPoint Longitude_Direction { get {
      TCardinalPoint Result = FLongDir;
      return Result;
    } set {
      FLongDir = value;
    }}
    /// <summary>
    /// Altitude, Speed and the other plain numeric properties store any value, including negatives.
    /// They are only formatted when sentences are built.
    /// </summary>
    [BrowsableAttribute(true)]
    public double Altitude { get {
      double Result = FAltitude;
      return Result;
    } set {
      FAltitude = value;
    }}
    /// <summary>
    /// Goes through SetHeading, so only [0, 360) is kept.
    /// </summary>
    [BrowsableAttribute(true)]
    public double Heading { get {
      double Result = FHeading;
      return Result;
    } set {
      SetHeading(value);
    }}
    [BrowsableAttribute(true)]
    public double Speed { get {
      double Result = FSpeed;
      return Result;
    } set {
      FSpeed = value;
    }}
    /// <summary>
    /// Selects the E or W letter written after the magnetic variation in RMC.
    /// </summary>
    [BrowsableAttribute(true)]
    public TCardinalPoint Declination { get {
      TCardinalPoint Result = FDeclination;
      return Result;
    } set {
      FDeclination = value;
    }}
    [BrowsableAttribute(true)]
    public double PDOP { get {
      double Result = FPDOP;
      return Result;
    } set {
      FPDOP = value;
    }}
    [BrowsableAttribute(true)]
    public double HDOP { get {
      double Result = FHDOP;
      return Result;
    } set {
      FHDOP = value;
    }}
    [BrowsableAttribute(true)]
    public double VDOP { get {
      double Result = FVDOP;
      return Result;
    } set {
      FVDOP = value;
    }}
    [BrowsableAttribute(true)]
    public double Geo_Height { get {
      double Result = FGeo_Height;
      return Result;
    } set {
      FGeo_Height = value;
    }}
    [BrowsableAttribute(true)]
    public double Magnetic_Variation { get {
      double Result = FMagnetic_Variation;
      return Result;
    } set {
      FMagnetic_Variation = value;
    }}
    [BrowsableAttribute(true)]
    public double Magnetic_Heading { get {
      double Result = FMagnetic_Heading;
      return Result;
    } set {
      FMagnetic_Heading = value;
    }}
    /// <summary>
    /// Read only by GetUTCDateTime when UseSystemDateTime is false. While it is true, setting this
    /// has no effect on sentence times.
    /// </summary>
    [BrowsableAttribute(true)]
    public Borland.Delphi.TDateTime UTCDateTime { get {
      Borland.Delphi.TDateTime Result = FUTCDateTime;
      return Result;
    } set {
      FUTCDateTime = value;
    }}
    /// <summary>
    /// A set of bit flags that GetNMEA tests one by one. Combine values with | to choose which
    /// sentences are produced.
    /// </summary>
    [BrowsableAttribute(true)]
    public TNMEACommands Commands { get {
      TNMEACommands Result = FCommands;
      return Result;
    } set {
      FCommands = value;
    }}
    /// <summary>
    /// When true, sentence times follow the system clock. When false, they stay fixed at
    /// UTCDateTime until it is set again.
    /// </summary>
    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short)(-1))]
    public bool UseSystemDateTime { get {
      bool Result = FUseSystemDateTime;
      return Result;
    } set {
      FUseSystemDateTime = value;
    }}
    /// <summary>
    /// Controls only whether rejected setter values show an error dialog. The values are dropped
    /// either way.
    /// </summary>
    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short)(-1))]
    public bool MessageAlert { get {
      bool Result = FMessageAlert;
      return Result;
    } set {
      FMessageAlert = value;
    }}
    /// <summary>
    /// The Name and Tag accessors delegate to TComponentHelper with this as the instance.
    /// </summary>
    protected internal string GetName() { return TComponentHelper.GetName(this); }
    public string get_Name() { string Result = GetName(); return Result; }
    protected internal virtual void SetName([In] [TComponentName] string NewName) { TComponentHelper.SetName(this, NewName); }
    /// <summary>
    /// This explicit implementation of __n540d45434920155a96117943 forwards to the virtual SetName,
    /// so an override in a descendant also handles calls made through the interface.
    /// </summary>
    void __n540d45434920155a96117943.SetName(string NewName) { this.SetName(NewName); }
    public void set_Name([In] [TComponentName] string NewName) { SetName(NewName); }
    public bool stored_Name() { return TComponentHelper.stored_Name(this); }
    protected internal object GetTag() { return TComponentHelper.GetTag(this); }
    [BrowsableAttribute(true)]
    public object Tag { get {
      Object Result = GetTag();
      return Result;
    } set {
      SetTag(value);
    }}
    protected internal void SetTag(object Value) { TComponentHelper.SetTag(this, Value); }
    protected internal void ChangeName([In] [TComponentName] string NewName) { TComponentHelper.ChangeName(this, NewName); }
    /// <summary>
    /// The streaming, ownership and notification members below follow one pattern. A protected
    /// virtual method delegates to TComponentHelper, and where an interface needs it, an explicit
    /// implementation forwards to that virtual method.
    /// </summary>
    protected internal virtual void DefineProperties(TFiler Filer) { TComponentHelper.DefineProperties(this, Filer); }
    void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }
    protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) { TComponentHelper.GetChildren(this, Proc, Root); }
    void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) { this.GetChildren(Proc, Root); }
    protected internal virtual System.ComponentModel.Component GetChildOwner() { return TComponentHelper.GetChildOwner(this); }
    System.ComponentModel.Component __n540d45434920155a96117943.GetChildOwner() { return this.GetChildOwner(); }
    protected internal virtual System.ComponentModel.Component GetChildParent() { return TComponentHelper.GetChildParent(this); }
    System.ComponentModel.Component __n540d45434920155a96117943.GetChildParent() { return this.GetChildParent(); }
    protected internal virtual MarshalByRefObject GetOwner() { return TComponentHelper.GetOwner(this); }
    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() { return this.GetOwner(); }
    protected internal TComponentSite GetSiteObject() { return TComponentHelper.GetSiteObject(this); }
    protected internal void HandleDisposed(object Sender, System.EventArgs Args) { TComponentHelper.HandleDisposed(this, Sender, Args); }
    protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }
    void __n540d45434920155a96117943.Loaded() { this.Loaded(); }
    protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
    void __n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, TOperation Operation) { this.Notification(AComponent, Operation); }
    protected internal virtual void PaletteCreated() { TComponentHelper.PaletteCreated(this); }
    void __n540d45434920155a96117943.PaletteCreated() { this.PaletteCreated(); }
    protected internal virtual void ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
    void __n540d45434920155a96117943.ReadState(TReader Reader) { this.ReadState(Reader); }
    protected internal void SetAncestor(bool Value) { TComponentHelper.SetAncestor(this, Value); }
    protected internal void SetDesigning(bool Value, [DefaultParameterValueAttribute(true)] bool SetChildren) { TComponentHelper.SetDesigning(this, Value, SetChildren); }
    protected internal void SetInline(bool Value) { TComponentHelper.SetInline(this, Value); }
    protected internal void SetDesignInstance(bool Value) { TComponentHelper.SetDesignInstance(this, Value); }
    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) { TComponentHelper.SetChildOrder(this, Child, Order); }
    void __n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order) { this.SetChildOrder(Child, Order); }
    protected internal virtual void Updating() { TComponentHelper.Updating(this); }
    void __n540d45434920155a96117943.Updating() { this.Updating(); }
    protected internal virtual void Updated() { TComponentHelper.Updated(this); }
    void __n540d45434920155a96117943.Updated() { this.Updated(); }
    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
    void __n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) { this.ValidateRename(AComponent, CurName, NewName); }
    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
    void __n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent) { this.ValidateContainer(AComponent); }
    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) { TComponentHelper.ValidateInsert(this, AComponent); }
    void __n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent) { this.ValidateInsert(AComponent); }
    protected internal virtual void WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
    void __n540d45434920155a96117943.WriteState(TWriter Writer) { this.WriteState(Writer); }
    /// <summary>
    /// These public component members delegate to TComponentHelper, passing this as the instance.
    /// </summary>
    public void DestroyComponents() { TComponentHelper.DestroyComponents(this); }
    public void Destroying() { TComponentHelper.Destroying(this); }
    public virtual bool ExecuteAction(TBasicAction Action) { return TComponentHelper.ExecuteAction(this, Action); }
    public System.ComponentModel.Component FindComponent([In] string AName) { return TComponentHelper.FindComponent(this, AName); }
    public void FreeNotification(System.ComponentModel.Component AComponent) { TComponentHelper.FreeNotification(this, AComponent); }
    public void RemoveFreeNotification(System.ComponentModel.Component AComponent) { TComponentHelper.RemoveFreeNotification(this, AComponent); }
    public TComponentEnumerator GetEnumerator() { return TComponentHelper.GetEnumerator(this); }
    public virtual System.ComponentModel.Component GetParentComponent() { return TComponentHelper.GetParentComponent(this); }
    public virtual string GetNamePath() { return TComponentHelper.GetNamePath(this); }
    public virtual bool HasParent() { return TComponentHelper.HasParent(this); }
    public void InsertComponent(System.ComponentModel.Component AComponent) { TComponentHelper.InsertComponent(this, AComponent); }
    public void RemoveComponent(System.ComponentModel.Component AComponent) { TComponentHelper.RemoveComponent(this, AComponent); }
    public virtual void SetParentComponent(System.ComponentModel.Component Value) { TComponentHelper.SetParentComponent(this, Value); }
    public void SetSubComponent(bool IsSubComponent) { TComponentHelper.SetSubComponent(this, IsSubComponent); }
    public virtual bool UpdateAction(TBasicAction Action) { return TComponentHelper.UpdateAction(this, Action); }
    public bool IsImplementorOf([In] [IInterface] object I) { return TComponentHelper.IsImplementorOf(this, I); }
    public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation) { return TComponentHelper.ReferenceInterface(this, I, Operation); }
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName) { TComponentHelper.ChangeComponentName(Instance, NewName); }
    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) { TComponentHelper.SetComponentParent(Instance, Parent); }
    /// <summary>
    /// Assign and AssignTo delegate to TPersistentHelper, while Free and ClassType delegate to
    /// TObjectHelper.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
    void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }
    public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
    public virtual IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }
    public void Free() { TObjectHelper.Free(this); }
    [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
    /// <summary>
    /// These static class-information methods take a TZalviRaClass instance as Self and pass it on
    /// to TObjectHelper.
    /// </summary>
    [TMethod(0x04)]
    public static string ClassName(TZalviRaClass Self) { return TObjectHelper.ClassName(Self); }
    [TMethod(0x04)]
    public static bool ClassNameIs(TZalviRaClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethod(0x04)]
    [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TZalviRaClass Self) { return TObjectHelper.ClassParent(Self); }
    [TMethod(0x04)]
    public static Type ClassInfo(TZalviRaClass Self) { return TObjectHelper.ClassInfo(Self); }
    [TMethod(0x04)]
    public static bool InheritsFrom(TZalviRaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethod(0x04)]
    public static System.Reflection.MemberInfo MethodAddress(TZalviRaClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
    [TMethod(0x04)]
    public static string MethodName(TZalviRaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
    public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
    /// <summary>
    /// A nested class-reference type for TZalviRa. Its constructor records the TZalviRa type
    /// handle in FInstanceTypeHandle, and its static constructor assigns a new instance to f and
    /// forces the TZalviRa static constructor to run.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class TZalviRaClass : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public TZalviRaClass()
             : base() {
        FInstanceTypeHandle = (typeof(TZalviRa)).TypeHandle;
      }
      static TZalviRaClass()
      {
        f = new TZalviRaClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TZalviRa)).TypeHandle);
      }
      /// <summary>
      /// Returns a new TZalviRa for AOwner, so the full constructor runs, including its dialogs
      /// and possible Application.Terminate call.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        object Result = new TZalviRa(AOwner);
        return Result;
      }
      /// <summary>
      /// Delegates UpdateRegistry to TComponentHelper with this class object as the instance.
      /// </summary>
      protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) { TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID); }
    }
    /// <summary>
    /// Forces the class constructor of ZalviRa.Units.ZalviRa to run before TZalviRa is first
    /// used.
    /// </summary>
    static TZalviRa()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(ZalviRa.Units.ZalviRa)).TypeHandle);
    }
    
  }
}
