using System.Globalization;

namespace GaldeNex.Example;

/// <summary>
/// Creates the control, sets its four colours and prints them as read back, then adds it to a
/// connector under a device name and removes it again.
/// Usage: Example BACK BORDER FILL FORE NAME, the colours as OLE_COLOR in hex.
/// </summary>
public static class Program {
  public static int Main(string[] args) {
    if (args.Length != 5) {
      System.Console.Error.WriteLine("usage: Example BACK BORDER FILL FORE NAME (colours in hex)");
      return 2;
    }
    GraphicsDevice device = new GraphicsDevice();
    uint back = uint.Parse(args[0], NumberStyles.HexNumber);
    uint border = uint.Parse(args[1], NumberStyles.HexNumber);
    uint fill = uint.Parse(args[2], NumberStyles.HexNumber);
    uint fore = uint.Parse(args[3], NumberStyles.HexNumber);
    device.set_BackColor(ref back);
    device.set_BorderColor(ref border);
    device.set_FillColor(ref fill);
    device.set_ForeColor(ref fore);
    System.Console.WriteLine($"BackColor {device.get_BackColor():X8}");
    System.Console.WriteLine($"BorderColor {device.get_BorderColor():X8}");
    System.Console.WriteLine($"FillColor {device.get_FillColor():X8}");
    System.Console.WriteLine($"ForeColor {device.get_ForeColor():X8}");

    GraphicsDevice___v0 connected = (GraphicsDevice___v0) device;
    object connector = new object();
    string name = args[4];
    connected.set_Connector(ref connector);
    connected.set_DeviceName(ref name);
    try {
      connected.AddToConnector();
    } catch (System.Runtime.InteropServices.COMException e) {
      System.Console.Error.WriteLine($"AddToConnector failed: HRESULT 0x{e.ErrorCode:X8}");
      return 1;
    }
    System.Console.WriteLine($"RealDevice is the connector: {object.ReferenceEquals(connected.RealDevice, connector)}");
    connected.RemoveFromConnector();
    System.Console.WriteLine($"RealDevice after RemoveFromConnector: {connected.RealDevice ?? "none"}");
    return 0;
  }
}
