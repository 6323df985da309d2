/*
 * Public integration modes backed by int; the default of zero is OneFixedUpdatePerFrame.
 */
namespace Facepunch.MeshBatch
{
  public enum PhysicalIntegrationMode : int
  {
    OneFixedUpdatePerFrame = 0,
    OneEveryFixedUpdate = 1,
    OneEveryUpdate = 2,
    OneEveryLateUpdate = 3,
  }
}
