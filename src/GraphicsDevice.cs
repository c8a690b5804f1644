/*
 * Exposes a COM control to managed code. _GraphicsDevice declares the control's dual interface,
 * with two connector calls and four OLE_COLOR properties, and GraphicsDeviceClass forwards every
 * member to the COM object through extern calls. GraphicsDevice___v0 is a further hidden interface
 * that adds a device object, a connector and a device name. The event side is empty: the sink
 * helper carries only an Advise cookie, and the event provider keeps the connection point it finds
 * on the object plus a list of helpers, which it unadvises and releases when disposed or
 * finalized. Provider state is filled in only once Init has run after the constructor.
 */
using System.Runtime.InteropServices;

namespace GaldeNex;

/// <summary>
/// The control's event source, with the IID that the event provider's Init looks up. The sink
/// helper implements no method, so none is declared: the control raises no events.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("1FA8288F-F028-42BB-9BE2-4D0A8A609B89")]
public interface __GraphicsDevice
{
}

/// <summary>
/// The managed face of the __GraphicsDevice events, bound to its source and to the provider that
/// connects them.
/// </summary>
[System.Runtime.InteropServices.ComEventInterface(typeof(__GraphicsDevice), typeof(__GraphicsDevice_EventProvider))]
public interface __GraphicsDevice_Event
{
}

/// <summary>
/// Sink object for the empty __GraphicsDevice source. It is hidden from type-library browsers and,
/// with ClassInterfaceType.None, has no class interface of its own, so COM sees it only through
/// __GraphicsDevice.
/// </summary>
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class __GraphicsDevice_SinkHelper : __GraphicsDevice {
  /// <summary>
  /// Holds the connection cookie that Teardown passes to Unadvise. It starts at 0 and must be set
  /// to the value returned by the matching Advise before Teardown can disconnect this helper.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// Internal, so only code in this assembly can create helpers for the provider's list.
  /// </summary>
  internal __GraphicsDevice_SinkHelper() => this.m_dwCookie = 0;
}

/// <summary>
/// Connects managed listeners to the control's connection point. The constructor stores the
/// container, Init finds the connection point and creates the helper list, and Dispose or the
/// finalizer undoes the connections.
/// </summary>
internal sealed class __GraphicsDevice_EventProvider : __GraphicsDevice_Event, System.IDisposable {
  /// <summary>
  /// The COM object itself, viewed as a connection point container; the constructor sets it and
  /// only Init uses it.
  /// </summary>
  private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
  /// <summary>
  /// Helpers currently advised on m_ConnectionPoint. Teardown casts each entry to
  /// __GraphicsDevice_SinkHelper, so an entry of any other type throws there. The list is created
  /// in Init and is null before that.
  /// </summary>
  private System.Collections.ArrayList m_aEventSinkHelpers;
  /// <summary>
  /// Connection point for the event interface. It stays null until Init succeeds, and that null is
  /// what turns Teardown into a no-op.
  /// </summary>
  private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

  /// <summary>
  /// Must run before any helper is advised. FindConnectionPoint reports failure by throwing, and
  /// the exception propagates before either field below is assigned, so Teardown stays a no-op
  /// afterwards.
  /// </summary>
  private void Init() {
    System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP;
    // Guid(byte[]) requires exactly 16 bytes and reads the first three fields little-endian; the
    // resulting value is the interface ID passed to FindConnectionPoint.
    System.Guid guid = new System.Guid(new byte[16] {
  143,
  40,
  168,
  31,
  40,
  240,
  187,
  66,
  155,
  226,
  77,
  10,
  138,
  96,
  155,
  137 });
    // The ComTypes signature requires ref for the ID; the container returns the matching
    // connection point through ppCP.
    this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
    this.m_ConnectionPoint = ppCP;
    // The list is created only after the connection point has been stored.
    this.m_aEventSinkHelpers = new System.Collections.ArrayList();
  }

  /// <summary>
  /// Takes the COM object that raises the events. The cast queries it for IConnectionPointContainer
  /// and throws InvalidCastException if the object does not support that interface. Nothing else is
  /// set up here, so Init has to be called next.
  /// </summary>
  public __GraphicsDevice_EventProvider(object obj)
  {
    this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) obj;
  }

  /// <summary>
  /// Finalizer path for providers that are never disposed; it runs Teardown on the finalizer
  /// thread.
  /// </summary>
  ~__GraphicsDevice_EventProvider() => this.Teardown();

  /// <summary>
  /// Disconnects every helper in the list, then drops this provider's reference to the connection
  /// point. It neither clears the list nor resets m_ConnectionPoint.
  /// </summary>
  private void Teardown() {
    // Covers a provider whose Init never ran or failed: there is nothing to unadvise or release,
    // and the list would still be null.
    if (this.m_ConnectionPoint == null)
      return;
    // Each helper is unadvised by its own cookie. With an empty list the loop does nothing and
    // only the release below happens.
    foreach (__GraphicsDevice_SinkHelper helper in this.m_aEventSinkHelpers)
      this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
    // Releases the runtime callable wrapper's reference to the connection point once every helper
    // is off it.
    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
  }

  /// <summary>
  /// Deterministic counterpart of the finalizer.
  /// </summary>
  public void Dispose()
  {
    this.Teardown();
    // Stops the finalizer from running Teardown a second time on the same helpers and the already
    // released connection point.
    System.GC.SuppressFinalize(this);
  }
}

/// <summary>
/// Default dual interface of the control. Each get_/set_ pair shares one DispId, which makes the
/// pair a single property for late-bound callers. Colors travel as OLE_COLOR values held in a uint.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.ComConversionLoss]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.Guid("0A898677-E424-414A-8DD0-D70BD52A9738")]
public interface _GraphicsDevice
{
  /// <summary>
  /// These DispIds must stay equal to those in GraphicsDeviceClass and GraphicsDevice___v0, which
  /// repeat the same numbers for the same members.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1610809354)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void AddToConnector();

  [System.Runtime.InteropServices.DispId(1610809355)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void RemoveFromConnector();

  [System.Runtime.InteropServices.DispId(1745027087)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_BackColor();

  /// <summary>
  /// The setter takes the color by ref with [In][Out]. Callers must therefore pass a variable
  /// rather than a literal, and the value is marshaled back into that variable after the call.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1745027087)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_BackColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027086)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_BorderColor();

  [System.Runtime.InteropServices.DispId(1745027086)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_BorderColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027085)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_FillColor();

  [System.Runtime.InteropServices.DispId(1745027085)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_FillColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027084)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_ForeColor();

  [System.Runtime.InteropServices.DispId(1745027084)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_ForeColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);
}

/// <summary>
/// The coclass interface, with the IID of the default interface _GraphicsDevice, so that callers
/// can write new GraphicsDevice() and get a GraphicsDeviceClass.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("0A898677-E424-414A-8DD0-D70BD52A9738")]
[System.Runtime.InteropServices.CoClass(typeof(GraphicsDeviceClass))]
public interface GraphicsDevice : _GraphicsDevice, __GraphicsDevice_Event
{
}

/// <summary>
/// Managed class for the control's coclass. FControl marks it as a control, and ComSourceInterfaces
/// names __GraphicsDevice as its event source in a null-separated list that ends with an extra
/// null. Its members are extern, so each call goes to the COM object rather than to managed code.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("A3B385A8-BD93-4FB8-AB30-FDDE9320E0B0")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
[System.Runtime.InteropServices.ComSourceInterfaces("GaldeNex.__GraphicsDevice\0\0")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class GraphicsDeviceClass : _GraphicsDevice, GraphicsDevice, __GraphicsDevice_Event
{
  /// <summary>
  /// Virtual and extern with InternalCall, so the runtime dispatches the call through the COM
  /// interface that declares it.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1610809354)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  public virtual extern void AddToConnector();

  [System.Runtime.InteropServices.DispId(1610809355)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  public virtual extern void RemoveFromConnector();

  [System.Runtime.InteropServices.DispId(1745027087)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern uint get_BackColor();

  [System.Runtime.InteropServices.DispId(1745027087)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern void set_BackColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027086)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern uint get_BorderColor();

  [System.Runtime.InteropServices.DispId(1745027086)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern void set_BorderColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027085)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern uint get_FillColor();

  [System.Runtime.InteropServices.DispId(1745027085)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern void set_FillColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027084)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern uint get_ForeColor();

  [System.Runtime.InteropServices.DispId(1745027084)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  public virtual extern void set_ForeColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);
}

/// <summary>
/// Hidden interface with its own IID. It repeats every _GraphicsDevice member with the same DispIds
/// and adds RealDevice, Connector and DeviceName.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.ComConversionLoss]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.Guid("C0CC0307-8E07-440E-971D-77ECD3AC6E99")]
public interface GraphicsDevice___v0
{
  /// <summary>
  /// Read-only here. The result is marshaled as an IDispatch pointer, so it arrives as a COM object
  /// that late binding or a cast can use.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1745027080)]
  object RealDevice
  {
    [System.Runtime.InteropServices.DispId(1745027080)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    get;
  }

  /// <summary>
  /// Write-only in this interface, since no connector getter is declared. The object passed must be
  /// convertible to IDispatch.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1745027079)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_Connector([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object connector);

  /// <summary>
  /// Write-only. The string is passed as a BSTR, and because it is ref the callee may hand a
  /// different string back in the same variable.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1745027078)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_DeviceName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string deviceName);

  /// <summary>
  /// Uses the same DispIds as _GraphicsDevice, so a late-bound call by DispId reaches the same
  /// member through either interface.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1610809354)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void AddToConnector();

  [System.Runtime.InteropServices.DispId(1610809355)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void RemoveFromConnector();

  [System.Runtime.InteropServices.DispId(1745027087)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_BackColor();

  [System.Runtime.InteropServices.DispId(1745027087)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_BackColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027086)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_BorderColor();

  [System.Runtime.InteropServices.DispId(1745027086)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_BorderColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027085)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_FillColor();

  [System.Runtime.InteropServices.DispId(1745027085)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_FillColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);

  [System.Runtime.InteropServices.DispId(1745027084)]
  [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  uint get_ForeColor();

  [System.Runtime.InteropServices.DispId(1745027084)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  void set_ForeColor([In] [Out] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] ref uint color);
}
