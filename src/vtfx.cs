/*
 * Declares an empty class vtfx whose only member is a parameterless constructor.
 */
namespace Ixrivex.SelvaVan.VTFx {
public class vtfx {
  public vtfx() {
  }
}

}
