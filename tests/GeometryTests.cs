/*
 * Tests the geometry and geometry info blocks: which element blocks and parts make up each
 * geometry in each state, part names by index, and the refusal of bad indexes or mismatched lists.
 */
using System;
using Ixrivex.SelvaVan.VTFx;
using Xunit;
using static Vtfx;

public class GeometryTests {
  [Fact]
  public void GeometryFixedInTimeAndPerState() {
    var b = new GeometryBlock(2);
    // Geometry 0 is fixed in time: each state reads back its blocks 1 and 2, with part ids 10 and
    // 20.
    Assert.True(b.setElementBlocks(0, Ints(1, 2), Ints(10, 20)));
    Assert.True(b.addElementBlockForState(1, 3, 100, 30));
    // Geometry 1 varies: block 3 for state 100, then blocks 3 and 4 for state 200, so two states
    // are counted.
    Assert.True(b.setElementBlocksForState(1, Ints(3, 4), 200, Ints(30, 40)));

    var g = GeometryBlock.castFromBaseClass(WriteAndReopen(b).blockByIndex(Block.BlockType.GEOMETRY, 0));
    Assert.Equal(2u, g.GeometryCountPerState);
    Assert.Equal(2u, g.StateCount);
    Assert.Equal(new[] { 1, 2 }, Read(g.elementBlockIds(0, 0)));
    Assert.Equal(new[] { 1, 2 }, Read(g.elementBlockIds(0, 1)));
    Assert.Equal(new[] { 3 }, Read(g.elementBlockIds(1, 0)));
    Assert.Equal(new[] { 3, 4 }, Read(g.elementBlockIds(1, 1)));
    Assert.Equal(2u, g.partCount(1, 1));
  }

  [Fact]
  public void PartNamesAreReadBackByIndex() {
    var b = new GeometryInfoBlock(1);
    b.addPartInfo(0, 7, new Str("Frame"));
    b.addPartInfo(0, 9, new Str("Plate"));

    var i = GeometryInfoBlock.castFromBaseClass(WriteAndReopen(b).blockByIndex(Block.BlockType.GEOMETRYINFO, 0));
    Assert.Equal(1u, i.GeometryCountPerState);
    Assert.Equal(2u, i.partCount(0));
    Assert.Equal(9, i.partId(0, 1));
    Assert.Equal("Plate", i.partName(0, 1).ToString());
  }

  [Fact]
  public void GeometryRules() {
    var b = new GeometryBlock(1);
    Assert.False(b.checkValidity());
    Assert.False(b.addElementBlock(1, 1, 1));
    // Two element blocks with one part id is refused, and no state is added.
    Assert.False(b.setElementBlocksForState(0, Ints(1, 2), 5, Ints(1)));
    Assert.Equal(0u, b.StateCount);
    // The block holds one geometry, so geometry index 1 throws.
    Assert.Throws<ArgumentOutOfRangeException>(() => new GeometryInfoBlock(1).addPartInfo(1, 1, new Str("x")));
  }
}
