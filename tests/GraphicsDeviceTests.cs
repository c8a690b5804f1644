/*
 * Two xUnit facts check the device: colours written through the set_ methods read back unchanged,
 * and after AddToConnector, RealDevice is the very connector object that was set, then null after
 * RemoveFromConnector.
 */
using Xunit;

namespace GaldeNex.Tests;

public class GraphicsDeviceTests {
  [Xunit.Fact]
  public void ColoursSetThroughTheClassAreReadBack() {
    GraphicsDeviceClass device = new GraphicsDeviceClass();
    // The border value sets the top bit, so the read-back must keep all 32 bits.
    uint back = 0x000000FF, border = 0x8000000F, fill = 0x0000FF00, fore = 0x00123456;
    device.set_BackColor(ref back);
    device.set_BorderColor(ref border);
    device.set_FillColor(ref fill);
    device.set_ForeColor(ref fore);
    Assert.Equal(0x000000FFu, device.get_BackColor());
    Assert.Equal(0x8000000Fu, device.get_BorderColor());
    Assert.Equal(0x0000FF00u, device.get_FillColor());
    Assert.Equal(0x00123456u, device.get_ForeColor());
  }

  [Xunit.Fact]
  public void AddedDeviceIsTheConnectorUntilRemoved() {
    GraphicsDevice___v0 device = (GraphicsDevice___v0) new GraphicsDevice();
    object connector = new object();
    string name = "Pump1";
    // Connector and name are both set before AddToConnector is called, the same order the example
    // program uses.
    device.set_Connector(ref connector);
    device.set_DeviceName(ref name);
    device.AddToConnector();
    // Assert.Same checks reference identity, so a copy of the connector would fail.
    Assert.Same(connector, device.RealDevice);
    device.RemoveFromConnector();
    Assert.Null(device.RealDevice);
  }
}
