/*
 * Stand-in for the part of the Borland Delphi RTL for .NET (Borland.Delphi) that ZalviRa calls:
 * TDateTime, the attributes the compiler puts on units and methods, the class-reference base and
 * Int/Frac. Written from its callers; only the members they use.
 */
using System;

namespace Borland.Delphi
{
  /// <summary>
  /// A date and time as a day count from 1899-12-30; the fraction is the time of day.
  /// </summary>
  public struct TDateTime
  {
    public double Value;
    public static explicit operator TDateTime(double Value) { TDateTime Result; Result.Value = Value; return Result; }
    public static TDateTime operator +(TDateTime A, double Days) { return (TDateTime)(A.Value + Days); }
    public static TDateTime operator -(TDateTime A, double Days) { return (TDateTime)(A.Value - Days); }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public class TUnitNameAttribute : Attribute
  {
    public TUnitNameAttribute(string UnitName) { }
  }

  [AttributeUsage(AttributeTargets.All)]
  public class TAliasTypeAttribute : Attribute
  {
    public TAliasTypeAttribute(Type AliasType) { }
  }

  [AttributeUsage(AttributeTargets.Method)]
  public class TMethodAttribute : Attribute
  {
    public TMethodAttribute(int Kind) { }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public class IInterfaceAttribute : Attribute
  {
  }

  /// <summary>
  /// A class reference: names the type of the instances it stands for by FInstanceTypeHandle.
  /// </summary>
  public class __na21253d601aa31a4612b438b
  {
    public static __na21253d601aa31a4612b438b f;
    public RuntimeTypeHandle FInstanceTypeHandle;
    public Type InstanceType { get { return Type.GetTypeFromHandle(FInstanceTypeHandle); } }
  }
}

namespace Borland.Delphi.Units
{
  public class System
  {
    public static double Int(double X) { return global::System.Math.Truncate(X); }
    public static double Frac(double X) { return X - Int(X); }
  }
}
