/*
 * Stand-in for the part of the Borland VCL for .NET (Borland.Vcl) that ZalviRa calls: the dialog,
 * component and streaming types, the component, persistent and object helpers, and the Windows,
 * SysUtils, Dialogs and Forms units. Written from its callers; only the members they use. Name,
 * tag, owner, owned components, free notification and class information keep real state; the
 * designer, streaming and action members keep none and do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
  public enum TMsgDlgType { mtError, mtInformation }
  public enum TMsgDlgButtons { mbOK }
  public enum TOperation { opInsert, opRemove }

  public struct _TIME_ZONE_INFORMATION
  {
    public int Bias, StandardBias, DaylightBias;
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public class TComponentNameAttribute : Attribute
  {
  }

  public class TFiler { }
  public class TReader : TFiler { }
  public class TWriter : TFiler { }
  public delegate void TGetChildProc(Component Child);
  public class TComponentSite { }
  public class TBasicAction { }
  public interface IDesignerNotify { }

  public interface __n540d45434920155a96117943
  {
    void SetName(string NewName);
    void GetChildren(TGetChildProc Proc, Component Root);
    Component GetChildOwner();
    Component GetChildParent();
    void Loaded();
    void Notification(Component AComponent, TOperation Operation);
    void PaletteCreated();
    void ReadState(TReader Reader);
    void SetChildOrder(Component Child, int Order);
    void Updating();
    void Updated();
    void ValidateRename(Component AComponent, string CurName, string NewName);
    void ValidateContainer(Component AComponent);
    void ValidateInsert(Component AComponent);
    void WriteState(TWriter Writer);
  }

  public interface __n55dcf512b8b3d981086a5e3e
  {
    void DefineProperties(TFiler Filer);
    MarshalByRefObject GetOwner();
    void AssignTo(MarshalByRefObject Dest);
  }

  /// <summary>
  /// Walks the components that a component owns.
  /// </summary>
  public class TComponentEnumerator
  {
    private readonly List<Component> FList;
    private int FIndex = -1;
    public TComponentEnumerator(List<Component> AList) { FList = AList; }
    public Component Current { get { return FList[FIndex]; } }
    public bool MoveNext() { FIndex = FIndex + 1; return FIndex < FList.Count; }
  }

  public class TComponentHelper
  {
    private class TState
    {
      public string Name = "";
      public object Tag;
      public Component Owner;
      public List<Component> Components = new List<Component>();
      public List<Component> FreeNotifies = new List<Component>();
    }
    private static readonly ConditionalWeakTable<Component, TState> States = new ConditionalWeakTable<Component, TState>();
    private static TState State(Component Instance) { return States.GetOrCreateValue(Instance); }

    /// <summary>
    /// Gives the new component to its owner and frees it from its owner when it is disposed.
    /// </summary>
    public static void Create(Component Instance, Component AOwner)
    {
      Instance.Disposed += (Sender, Args) => HandleDisposed(Instance, Sender, Args);
      if(AOwner != null) InsertComponent(AOwner, Instance);
    }
    public static void HandleDisposed(Component Instance, object Sender, EventArgs Args)
    {
      TState S = State(Instance);
      DestroyComponents(Instance);
      foreach(Component C in S.FreeNotifies.ToArray())
      {
        (C as __n540d45434920155a96117943)?.Notification(Instance, TOperation.opRemove);
        RemoveFreeNotification(C, Instance);
      }
      if(S.Owner != null) RemoveComponent(S.Owner, Instance);
    }
    public static string GetName(Component Instance) { return State(Instance).Name; }
    /// <summary>
    /// Any string is stored as the name, and null is stored as "". The VCL's TComponent.SetName
    /// instead raises when the name is not a valid identifier or when another component of the same
    /// owner already has it.
    /// </summary>
    public static void SetName(Component Instance, string NewName) { State(Instance).Name = NewName ?? ""; }
    public static void ChangeName(Component Instance, string NewName) { SetName(Instance, NewName); }
    public static void ChangeComponentName(Component Instance, string NewName) { SetName(Instance, NewName); }
    public static bool stored_Name(Component Instance) { return GetName(Instance) != ""; }
    public static object GetTag(Component Instance) { return State(Instance).Tag; }
    public static void SetTag(Component Instance, object Value) { State(Instance).Tag = Value; }
    public static MarshalByRefObject GetOwner(Component Instance) { return State(Instance).Owner; }
    public static void InsertComponent(Component Instance, Component AComponent)
    {
      TState S = State(AComponent);
      if(S.Owner != null) RemoveComponent(S.Owner, AComponent);
      State(Instance).Components.Add(AComponent);
      S.Owner = Instance;
    }
    public static void RemoveComponent(Component Instance, Component AComponent)
    {
      if(State(Instance).Components.Remove(AComponent)) State(AComponent).Owner = null;
    }
    public static Component FindComponent(Component Instance, string AName)
    {
      if(string.IsNullOrEmpty(AName)) return null;
      return State(Instance).Components.Find(C => string.Equals(GetName(C), AName, StringComparison.OrdinalIgnoreCase));
    }
    public static TComponentEnumerator GetEnumerator(Component Instance) { return new TComponentEnumerator(State(Instance).Components); }
    public static void DestroyComponents(Component Instance)
    {
      List<Component> Components = State(Instance).Components;
      while(Components.Count > 0)
      {
        Component C = Components[Components.Count - 1];
        RemoveComponent(Instance, C);
        C.Dispose();
      }
    }
    public static void FreeNotification(Component Instance, Component AComponent)
    {
      if(!State(Instance).FreeNotifies.Contains(AComponent)) State(Instance).FreeNotifies.Add(AComponent);
      if(!State(AComponent).FreeNotifies.Contains(Instance)) State(AComponent).FreeNotifies.Add(Instance);
    }
    public static void RemoveFreeNotification(Component Instance, Component AComponent)
    {
      State(Instance).FreeNotifies.Remove(AComponent);
      State(AComponent).FreeNotifies.Remove(Instance);
    }
    public static void Notification(Component Instance, Component AComponent, TOperation Operation)
    {
      // Only this component's own list changes, and the components it owns are not told. The VCL's
      // TComponent.Notification also passes the notification on to each component it owns.
      if(Operation == TOperation.opRemove && AComponent != null) State(Instance).FreeNotifies.Remove(AComponent);
    }
    public static bool IsImplementorOf(Component Instance, object I) { return ReferenceEquals(Instance, I); }
    public static bool ReferenceInterface(Component Instance, object I, TOperation Operation)
    {
      Component C = I as Component;
      if(C == null) return false;
      if(Operation == TOperation.opInsert) FreeNotification(Instance, C); else RemoveFreeNotification(Instance, C);
      return true;
    }
    public static string GetNamePath(Component Instance) { return GetName(Instance); }
    public static Component GetParentComponent(Component Instance) { return null; }
    public static bool HasParent(Component Instance) { return false; }
    public static void SetParentComponent(Component Instance, Component Value) { }
    public static void SetComponentParent(Component Instance, Component Parent) { }
    public static void SetSubComponent(Component Instance, bool IsSubComponent) { }
    public static Component GetChildOwner(Component Instance) { return null; }
    public static Component GetChildParent(Component Instance) { return null; }
    public static void GetChildren(Component Instance, TGetChildProc Proc, Component Root) { }
    public static void SetChildOrder(Component Instance, Component Child, int Order) { }
    public static TComponentSite GetSiteObject(Component Instance) { return null; }
    public static void DefineProperties(Component Instance, TFiler Filer) { }
    public static void ReadState(Component Instance, TReader Reader) { }
    public static void WriteState(Component Instance, TWriter Writer) { }
    public static void Loaded(Component Instance) { }
    public static void PaletteCreated(Component Instance) { }
    public static void Updating(Component Instance) { }
    public static void Updated(Component Instance) { }
    public static void Destroying(Component Instance) { }
    public static void SetAncestor(Component Instance, bool Value) { }
    public static void SetDesigning(Component Instance, bool Value, bool SetChildren) { }
    public static void SetInline(Component Instance, bool Value) { }
    public static void SetDesignInstance(Component Instance, bool Value) { }
    public static void ValidateRename(Component Instance, Component AComponent, string CurName, string NewName) { }
    public static void ValidateContainer(Component Instance, Component AComponent) { }
    public static void ValidateInsert(Component Instance, Component AComponent) { }
    public static bool ExecuteAction(Component Instance, TBasicAction Action) { return false; }
    public static bool UpdateAction(Component Instance, TBasicAction Action) { return false; }
    public static void UpdateRegistry(__na21253d601aa31a4612b438b Self, bool Register, string ClassID, string ProgID) { }
  }

  public class TPersistentHelper
  {
    /// <summary>
    /// Asks Source to copy itself into Instance; a source that cannot do that raises.
    /// </summary>
    public static void Assign(MarshalByRefObject Instance, MarshalByRefObject Source)
    {
      if(Source is __n55dcf512b8b3d981086a5e3e) ((__n55dcf512b8b3d981086a5e3e)Source).AssignTo(Instance);
      else AssignTo(Source, Instance);
    }
    public static void AssignTo(MarshalByRefObject Instance, MarshalByRefObject Dest)
    {
      string SourceName = Instance == null ? "nil" : Instance.GetType().Name;
      throw new InvalidCastException("Cannot assign a " + SourceName + " to a " + Dest.GetType().Name);
    }
    public static IDesignerNotify GetRootDesigner(MarshalByRefObject Instance) { return null; }
  }

  public class TObjectHelper
  {
    public static void Free(object Instance) { (Instance as IDisposable)?.Dispose(); }
    public static __na21253d601aa31a4612b438b ClassType(object Instance) { return ClassOf(Instance.GetType()); }
    private static __na21253d601aa31a4612b438b ClassOf(Type AType)
    {
      if(AType == null) return null;
      // A class that declares its own class reference (TZalviRa.TZalviRaClass) gets an instance of it.
      Type Meta = AType.GetNestedType(AType.Name + "Class");
      __na21253d601aa31a4612b438b Result = Meta != null && typeof(__na21253d601aa31a4612b438b).IsAssignableFrom(Meta) ? (__na21253d601aa31a4612b438b)Activator.CreateInstance(Meta) : new __na21253d601aa31a4612b438b();
      Result.FInstanceTypeHandle = AType.TypeHandle;
      return Result;
    }
    public static string ClassName(__na21253d601aa31a4612b438b Self) { return Self.InstanceType.Name; }
    public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, string Name) { return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase); }
    public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) { return ClassOf(Self.InstanceType.BaseType); }
    public static Type ClassInfo(__na21253d601aa31a4612b438b Self) { return Self.InstanceType; }
    public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) { return AClass != null && AClass.InstanceType.IsAssignableFrom(Self.InstanceType); }
    public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, string AName)
    {
      MethodInfo[] Methods = Array.FindAll(Self.InstanceType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static), M => string.Equals(M.Name, AName, StringComparison.OrdinalIgnoreCase));
      return Methods.Length > 0 ? Methods[0] : null;
    }
    public static string MethodName(__na21253d601aa31a4612b438b Self, MemberInfo ACode) { return ACode == null ? "" : ACode.Name; }
    public static object FieldAddress(object Instance, string AName)
    {
      FieldInfo Field = Instance.GetType().GetField(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
      return Field == null ? null : Field.GetValue(Instance);
    }
    /// <summary>
    /// The message is ignored here. The VCL's Dispatch calls the handler the class declares for
    /// that message, or DefaultHandler when there is none.
    /// </summary>
    public static void Dispatch(object Instance, ref object Message) { }
  }
}

namespace Borland.Vcl.Units
{
  public class Windows
  {
    public const uint TIME_ZONE_ID_UNKNOWN = 0;
    public const uint TIME_ZONE_ID_STANDARD = 1;
    public const uint TIME_ZONE_ID_DAYLIGHT = 2;

    /// <summary>
    /// This machine's time zone: Bias is the minutes to add to local time to get UTC. A zone that
    /// keeps no daylight saving time in the coming year reports its state as unknown.
    /// </summary>
    public static uint GetTimeZoneInformation(out _TIME_ZONE_INFORMATION lpTimeZoneInformation)
    {
      TimeZoneInfo Zone = TimeZoneInfo.Local;
      DateTime Now = DateTime.Now;
      lpTimeZoneInformation.Bias = -(int)Zone.BaseUtcOffset.TotalMinutes;
      lpTimeZoneInformation.StandardBias = 0;
      // The daylight bias comes from the offset in force now, so it is 0 whenever standard time
      // applies. Windows reports the zone's daylight bias in either season. For a zone one hour
      // further ahead in summer, this gives -60 only during summer.
      lpTimeZoneInformation.DaylightBias = -(int)(Zone.GetUtcOffset(Now) - Zone.BaseUtcOffset).TotalMinutes;
      if(Zone.IsDaylightSavingTime(Now)) return TIME_ZONE_ID_DAYLIGHT;
      if(Zone.IsDaylightSavingTime(Now.AddMonths(6))) return TIME_ZONE_ID_STANDARD;
      return TIME_ZONE_ID_UNKNOWN;
    }

    /// <summary>
    /// No IDE runs here, so no window of any class is found.
    /// </summary>
    public static int FindWindow(string lpClassName, string lpWindowName) { return 0; }

    [DllImport("libc", EntryPoint = "write", SetLastError = true)]
    private static extern IntPtr write(int fd, byte[] buf, UIntPtr count);

    /// <summary>
    /// Writes the first nNumberOfBytesToWrite bytes of Buffer to the open file descriptor hFile.
    /// </summary>
    public static bool WriteFile(int hFile, byte[] Buffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped)
    {
      // The Windows WriteFile takes a kernel handle and can write overlapped. This passes hFile to
      // libc write as a file descriptor and ignores lpOverlapped. A failed write gives false with
      // 0 bytes written.
      long Written = (long)write(hFile, Buffer, (UIntPtr)nNumberOfBytesToWrite);
      lpNumberOfBytesWritten = Written < 0 ? 0 : (uint)Written;
      return Written >= 0;
    }
  }

  public class SysUtils
  {
    public static char DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

    public static string IntToHex(int Value, int Digits) { return Value.ToString("X" + Digits); }
    public static string IntToStr(long Value) { return Value.ToString(CultureInfo.InvariantCulture); }
    /// <summary>
    /// The shortest form of Value with up to 15 significant digits, written with DecimalSeparator.
    /// </summary>
    public static string FloatToStr(double Value) { return Value.ToString("G15", CultureInfo.InvariantCulture).Replace('.', DecimalSeparator); }
    public static TDateTime Now() { return (TDateTime)DateTime.Now.ToOADate(); }
    public static void DecodeDate(TDateTime Date, ref ushort Year, ref ushort Month, ref ushort Day)
    {
      DateTime D = DateTime.FromOADate(Date.Value);
      Year = (ushort)D.Year;
      Month = (ushort)D.Month;
      Day = (ushort)D.Day;
    }
    public static void DecodeTime(TDateTime Time, ref ushort Hour, ref ushort Min, ref ushort Sec, ref ushort MSec)
    {
      DateTime D = DateTime.FromOADate(Time.Value);
      Hour = (ushort)D.Hour;
      Min = (ushort)D.Minute;
      Sec = (ushort)D.Second;
      MSec = (ushort)D.Millisecond;
    }
  }

  public class Dialogs
  {
    /// <summary>
    /// Shows the message on standard error in place of a dialog and answers OK.
    /// </summary>
    public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
    {
      Console.Error.WriteLine(DlgType + ": " + Msg);
      return 1;
    }
  }

  public class Forms
  {
    public class TApplication
    {
      public bool Terminated;
      /// <summary>
      /// Records that the application was asked to end.
      /// </summary>
      public void Terminate() { Terminated = true; }
    }
    public static TApplication Application = new TApplication();
  }
}
