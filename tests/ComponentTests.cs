/*
 * Checks that initializing with a new Instance succeeds, that the numeric version matches its
 * dotted string, and that a null instance throws.
 */
using System;
using Ixrivex.SelvaVan.VTFx;
using Xunit;

public class ComponentTests {
  [Fact]
  public void InitializeStartsTheComponentAndReportsItsVersion() {
    Assert.True(VTFxComponent.initialize(new Instance()));
    Assert.True(VTFxComponent.isInitialized());
    uint v = VTFxComponent.version();
    // The number packs three parts, two decimal digits for each of the lower two, so 10203 would
    // read 1.2.3.
    Assert.Equal($"{v / 10000}.{v / 100 % 100}.{v % 100}", VTFxComponent.versionString().ToString());
    Assert.True(VTFxComponent.isEvaluationVersion());
    Assert.Throws<ArgumentNullException>(() => VTFxComponent.initialize(null));
  }
}
