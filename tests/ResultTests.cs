/*
 * Builds result, result-values and transformation blocks in memory, passes them through
 * WriteAndReopen, and checks that every field reads back from the returned database. Result blocks
 * hold only the ids of their values blocks, grouped by state, so each test looks up the values
 * blocks separately by id or index. The last test runs the add/set calls with bad input, checking
 * that they return false and that checkValidity rejects incomplete blocks.
 */
using System;
using Ixrivex.SelvaVan.VTFx;
using Xunit;
using static Vtfx;

public class ResultTests {
  [Fact]
  public void ScalarResultOverStates() {
    var r = new ResultBlock(1, ResultBlock.ResultType.SCALAR, ResultBlock.ResultMapping.ELEMENT_MAPPING) { Name = new Str("Stress"), ResultId = 4 };
    // State 100 gets values block 11 and state 200 gets block 12, so the result has two states in
    // that order.
    Assert.True(r.addResultValuesBlock(11, 100));
    Assert.True(r.setResultValuesBlocks(Ints(12), 200));
    r.setUnit(new Str("MPa"));
    r.addAttribute(new Str("source"), new Str("test"));
    var v1 = new ResultValuesBlock(11, ResultValuesBlock.ResultValueDimension.SCALAR1D, false);
    Assert.True(v1.setMapToBlockId(5, Block.BlockType.ELEMENTS));
    Assert.True(v1.addResultValue1d(1.5f));
    Assert.True(v1.addResultValue1d(2.5f));
    var v2 = new ResultValuesBlock(12, ResultValuesBlock.ResultValueDimension.SCALAR1D, true);
    Assert.True(v2.setMapToBlockId(5, Block.BlockType.ELEMENTS));
    var values = new FloatArr();
    values.push_back(3.5f);
    Assert.True(v2.setResultValues(values, Ints(42)));

    var db = WriteAndReopen(r, v1, v2);
    var b = ResultBlock.castFromBaseClass(db.blockById(Block.BlockType.RESULT, 1));
    Assert.Equal("Stress", b.Name.ToString());
    Assert.Equal(4, b.ResultId);
    Assert.Equal(ResultBlock.ResultType.SCALAR, b.Type);
    Assert.Equal(ResultBlock.ResultMapping.ELEMENT_MAPPING, b.Mapping);
    Assert.Equal("MPa", b.unit().ToString());
    Assert.Equal("test", b.attribute(new Str("source")).ToString());
    Assert.Equal("", b.attribute(new Str("missing")).ToString());
    Assert.Equal("source", b.attributeNames().get(0).ToString());
    Assert.Equal(2u, b.StateCount);
    // State ids map back to their position: 200 was added second and gives index 1, while an
    // unknown id such as 300 gives uint.MaxValue.
    Assert.Equal(1u, b.stateIndex(200));
    Assert.Equal(uint.MaxValue, b.stateIndex(300));
    Assert.Equal(200, b.stateId(1));
    // resultValuesBlocks takes a state index, not a state id; index 0 is state 100, which holds
    // block 11.
    Assert.Equal(new[] { 11 }, Read(b.resultValuesBlocks(0)));
    var a = ResultValuesBlock.castFromBaseClass(db.blockById(Block.BlockType.RESULTVALUES, Read(b.resultValuesBlocks(0))[0]));
    Assert.Equal(5, a.mapToBlockId());
    // The flag follows the third constructor argument: v1 was built with false and reads 0, v2
    // with true and reads 1.
    Assert.Equal(0, a.HasMapToItemIds);
    Assert.Equal(2.5f, a.resultValues().get(1));
    var c = ResultValuesBlock.castFromBaseClass(db.blockById(Block.BlockType.RESULTVALUES, Read(b.resultValuesBlocks(1))[0]));
    Assert.Equal(1, c.HasMapToItemIds);
    Assert.Equal(new[] { 42 }, Read(c.mapToItemIds()));
    Assert.Equal(3.5f, c.resultValues().get(0));
  }

  [Fact]
  public void DisplacementResultFixedInTime() {
    var r = new ResultBlock(2, ResultBlock.ResultType.DISPLACEMENT, ResultBlock.ResultMapping.NODE_MAPPING) { RelativeDisplacementResults = true };
    // A new result block starts with no strain type and a displacement scale factor of 1.
    Assert.Equal(ResultBlock.StrainType.STRAINTYPE_NONE, r.strainType());
    Assert.Equal(1f, r.defaultDisplacementScaleFactor());
    r.setDefaultDisplacementScaleFactor(10);
    r.setStrainType(ResultBlock.StrainType.STRAINTYPE_ENGINEERING);
    // Added without a state id, so after reopening StateCount is 0, yet the block is still listed
    // under index 0.
    Assert.True(r.addResultValuesBlock(21));
    var v = new ResultValuesBlock(21, ResultValuesBlock.ResultValueDimension.VECTOR3D, true);
    Assert.True(v.setMapToBlockId(1, Block.BlockType.NODES));
    Assert.True(v.allocateResultValues(1));
    // Built with item ids, so each vector value carries its item id, here 7.
    Assert.True(v.addResultValue3d(0.1f, 0.2f, 0.3f, 7));

    var db = WriteAndReopen(r, v);
    var b = ResultBlock.castFromBaseClass(db.blockByIndex(Block.BlockType.RESULT, 0));
    Assert.True(b.RelativeDisplacementResults);
    Assert.Equal(10f, b.defaultDisplacementScaleFactor());
    Assert.Equal(ResultBlock.StrainType.STRAINTYPE_ENGINEERING, b.strainType());
    Assert.Equal(0u, b.StateCount);
    Assert.Equal(new[] { 21 }, Read(b.resultValuesBlocks(0)));
    var values = ResultValuesBlock.castFromBaseClass(db.blockByIndex(Block.BlockType.RESULTVALUES, 0));
    Assert.Equal(ResultValuesBlock.ResultValueDimension.VECTOR3D, values.Dimension);
    // Vector values are stored flat, three floats per item, so the z of the first item sits at
    // index 2.
    Assert.Equal(0.3f, values.resultValues().get(2));
    Assert.Equal(new[] { 7 }, Read(values.mapToItemIds()));
  }

  [Fact]
  public void TransformationResultsOverStates() {
    var r = new TransformationResultBlock(3) { Name = new Str("Motion"), ResultId = 8 };
    var blocks = new Block[] { r, null, null };
    // Pass s = 0 makes block 30 for state 100 with translation 5; pass s = 1 makes block 31 for
    // state 200 with translation 10.
    for (int s = 0; s < 2; s++) {
      Assert.True(r.addTransformationResultValuesBlock(30 + s, 100 * (s + 1)));
      var m = new Mat4d();
      m.setRowCol(0, 3, 5.0 * (s + 1));
      var v = new TransformationResultValuesBlock(30 + s) { Matrix = m };
      Assert.True(v.setMapToBlockId(9, Block.BlockType.ELEMENTS));
      blocks[s + 1] = v;
    }

    var db = WriteAndReopen(blocks);
    var b = TransformationResultBlock.castFromBaseClass(db.blockByIndex(Block.BlockType.TRANSFORMATIONRESULT, 0));
    Assert.Equal("Motion", b.Name.ToString());
    Assert.Equal(8, b.ResultId);
    Assert.Equal(2u, b.StateCount);
    Assert.Equal(1u, b.stateIndex(200));
    Assert.Equal(200, b.stateId(1));
    Assert.Equal(1, b.transformationResultValuesBlockCount(1));
    int id = Read(b.transformationResultValuesBlocks(1))[0];
    var v2 = TransformationResultValuesBlock.castFromBaseClass(db.blockById(Block.BlockType.TRANSFORMATIONRESULTVALUES, id));
    Assert.Equal(9, v2.mapToBlockId(out uint type));
    Assert.Equal(Block.BlockType.ELEMENTS, (Block.BlockType)type);
    // State index 1 holds block 31, whose translation was 5.0 * 2 = 10.
    Assert.Equal(10.0, v2.Matrix.rowCol(0, 3));
    // Only (0,3) was set, so the 1.0 here comes from the new Mat4d and survives the round trip.
    Assert.Equal(1.0, v2.Matrix.rowCol(2, 2));
  }

  [Fact]
  public void ResultRules() {
    var scalar = new ResultValuesBlock(1, ResultValuesBlock.ResultValueDimension.SCALAR1D, false);
    var vector = new ResultValuesBlock(2, ResultValuesBlock.ResultValueDimension.VECTOR3D, false);
    Assert.False(vector.addResultValue1d(1));
    Assert.False(scalar.addResultValue3d(1, 2, 3));
    var two = new FloatArr();
    two.push_back(1);
    two.push_back(2);
    Assert.False(vector.setResultValues(two));
    // The scalar block was created without item ids, so passing ids is refused even though the
    // counts match.
    Assert.False(scalar.setResultValues(two, Ints(1, 2)));
    // A block created with item ids refuses a value added without one.
    Assert.False(new ResultValuesBlock(3, ResultValuesBlock.ResultValueDimension.SCALAR1D, true).addResultValue1d(1));
    Assert.False(scalar.setMapToBlockId(1, Block.BlockType.GEOMETRY));
    // Transformation values accept ELEMENTS as the target but not NODES.
    Assert.False(new TransformationResultValuesBlock(1).setMapToBlockId(1, Block.BlockType.NODES));
    Assert.True(scalar.setResultValues(two));
    // The values were stored, but no map-to block was ever accepted for this block, and it fails
    // validity.
    Assert.False(scalar.checkValidity());

    var d = new ResultBlock(1, ResultBlock.ResultType.DISPLACEMENT, ResultBlock.ResultMapping.ELEMENT_MAPPING);
    Assert.True(d.addResultValuesBlock(1));
    // A displacement result with element mapping fails validity even with a values block.
    Assert.False(d.checkValidity());
    var s = new ResultBlock(2, ResultBlock.ResultType.SCALAR, ResultBlock.ResultMapping.ELEMENT_MAPPING);
    // A scalar result with no values block fails; adding one makes it pass.
    Assert.False(s.checkValidity());
    Assert.True(s.addResultValuesBlock(1));
    Assert.True(s.checkValidity());

    // Name and Matrix hand back copies: disposing them leaves the block's own values whole.
    s.Name = new Str("Heat");
    var t = new TransformationResultBlock(3) { Name = new Str("Motion") };
    var m = new Mat4d();
    m.setRowCol(0, 3, 5.0);
    var tv = new TransformationResultValuesBlock(4) { Matrix = m };
    for (int i = 0; i < 2; i++) { s.Name.Dispose(); t.Name.Dispose(); tv.Matrix.Dispose(); }
    Assert.Equal("Heat", s.Name.ToString());
    Assert.Equal("Motion", t.Name.ToString());
    Assert.Equal(5.0, tv.Matrix.rowCol(0, 3));
  }
}
