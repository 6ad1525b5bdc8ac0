/*
 * Fills node and element-face sets, writes them with WriteAndReopen and checks how their items
 * come back, grouped by the block they reference. A second test checks the rejected and invalid
 * cases.
 */
using System;
using Ixrivex.SelvaVan.VTFx;
using Xunit;
using static Vtfx;

public class SetTests {
  [Fact]
  public void SetsAreReadBackGroupByGroup() {
    var nodes = new SetBlock(1, true) { SetItemType = SetBlock.ItemType.NODE, SetId = 3, SetName = new Str("Fixed") };
    nodes.addItem(10, 5);
    int[] more = { 11, 12 };
    // The first array element is passed by reference with a count of 2, so items 11 and 12 join
    // item 10 in the group for block 5.
    nodes.addItems(out more[0], (uint)more.Length, 5);
    // Item 20 names a different block, so it starts a second group: 2 groups and 4 items in all.
    nodes.addItem(20, 6);
    var faces = new SetBlock(2, false) { SetItemType = SetBlock.ItemType.ELEMENT_FACE };
    var group = new SetItemGroup { BlockType = Block.BlockType.ELEMENTS, BlockId = 8 };
    // Items 0 and 1 get sub-indices 2 and 4.
    group.setItems(Ints(0, 1), Ints(2, 4));
    // This item is added without a sub-index, so itemSubIndex(2) reads back -1.
    group.addItem(2);
    Assert.True(faces.addItemGroup(group));

    var db = WriteAndReopen(nodes, faces);
    var n = SetBlock.castFromBaseClass(db.blockById(Block.BlockType.SET, 1));
    Assert.Equal("Fixed", n.SetName.ToString());
    Assert.Equal(3, n.SetId);
    Assert.True(n.ItemsReferencedById);
    Assert.Equal(2u, n.ItemGroupCount);
    Assert.Equal(4u, n.TotalItemCount);
    var g0 = n.itemGroup(0);
    // A NODE set's groups point at a NODES block.
    Assert.Equal(Block.BlockType.NODES, g0.BlockType);
    Assert.Equal(5, g0.BlockId);
    Assert.Equal(3u, g0.ItemCount);
    Assert.Equal(12, g0.itemIdOrIndex(2));
    Assert.Equal(20, n.itemGroup(1).itemIdOrIndex(0));

    var f = SetBlock.castFromBaseClass(db.blockById(Block.BlockType.SET, 2));
    Assert.Equal(SetBlock.ItemType.ELEMENT_FACE, f.SetItemType);
    var g = f.itemGroup(0);
    Assert.Equal(8, g.BlockId);
    Assert.Equal(Block.BlockType.ELEMENTS, g.BlockType);
    Assert.Equal(3u, g.ItemCount);
    Assert.Equal(4, g.itemSubIndex(1));
    Assert.Equal(-1, g.itemSubIndex(2));
  }

  [Fact]
  public void SetRules() {
    var group = new SetItemGroup();
    // Two items with one sub-index is a length mismatch and throws.
    Assert.Throws<ArgumentException>(() => group.setItems(Ints(1, 2), Ints(0)));
    Assert.Throws<ArgumentOutOfRangeException>(() => group.itemIdOrIndex(0));
    var set = new SetBlock(1, false);
    Assert.False(set.addItemGroup(null));
    // An empty set returns null for a missing group, while a group's missing item throws.
    Assert.Null(set.itemGroup(0));
    set.SetItemType = SetBlock.ItemType.ELEMENT;
    Assert.False(set.checkValidity());
    set.addItem(1, 1);
    Assert.True(set.checkValidity());
    var unknown = new SetBlock(2, false);
    unknown.addItem(1, 1);
    // A set whose item type was never set fails validity even with an item.
    Assert.False(unknown.checkValidity());
  }
}
