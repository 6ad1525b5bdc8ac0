/*
 * Builds node, element and cross-section blocks in memory, writes them through WriteAndReopen and
 * checks what the reopened database returns. The tests cover node lookup by id, element groups,
 * polyhedron face topology, the mapping from beams to cross sections and the fixed topology tables
 * per element type. The last test shows how blocks and the database refuse input that breaks their
 * rules, by returning false or throwing.
 */
using System;
using Ixrivex.SelvaVan.VTFx;
using Xunit;
using static Vtfx;
using Type = Ixrivex.SelvaVan.VTFx.ElementBlock.ElementType;

public class ElementTests {
  [Fact]
  public void NodesAreWrittenReadBackAndLookedUpById() {
    // The second argument decides whether node ids are stored: block 1 reads back ids 100, 200 and
    // 300, while block 2 reads back none.
    var withIds = new NodeBlock(1, true);
    var coords = new FloatArr();
    // Six floats are two x, y, z triples, (0,0,0) and (1,0,0), which setNodes pairs in order with
    // ids 100 and 200.
    foreach (float f in new[] { 0f, 0, 0, 1, 0, 0 }) coords.push_back(f);
    Assert.True(withIds.setNodes(coords, Ints(100, 200)));
    Assert.True(withIds.addNode(new Vec3f(1, 1, 0), 300));
    var without = new NodeBlock(2, false);
    // Block 2 stores no ids, so its nodes are added through the overload that takes only
    // coordinates.
    Assert.True(without.allocateNodes(2));
    Assert.True(without.addNode(5, 6, 7));
    Assert.True(without.addNode(8, 9, 10));

    var db = WriteAndReopen(withIds, without);
    var a = NodeBlock.castFromBaseClass(db.blockById(Block.BlockType.NODES, 1));
    Assert.Equal(3u, a.NodeCount);
    Assert.Equal(new[] { 100, 200, 300 }, Read(a.nodeIds()));
    // nodeIndex turns an id into a position: 300 was the third node added, so it sits at index 2,
    // and an unknown id gives -1.
    Assert.Equal(2, a.nodeIndex(300));
    Assert.Equal(-1, a.nodeIndex(400));
    // The node at index 2 is the (1,1,0) added by addNode, so its y is 1.
    Assert.Equal(1f, a.nodes().get(2).y());
    var b = NodeBlock.castFromBaseClass(db.blockById(Block.BlockType.NODES, 2));
    Assert.Equal(2u, b.NodeCount);
    Assert.Equal(0u, b.nodeIds().size());
    Assert.Equal(10f, b.nodes().get(1).z());
  }

  [Fact]
  public void ElementGroupsAreWrittenAndReadBackGroupByGroup() {
    // Both flags on: elements carry ids and their connectivity uses node ids such as 100 to 500,
    // not node indexes.
    var byIds = new ElementBlock(1, true, true) { NodeBlockId = 7 };
    // Six node ids make two triangles of three nodes, with ids 11 and 12; they become group 0.
    Assert.True(byIds.addElements(Type.TRIANGLES, Ints(100, 200, 300, 200, 300, 400), Ints(11, 12)));
    Assert.True(byIds.addElement(Type.QUADS, Ints(100, 200, 300, 400), 13));
    // The two quads follow each other with the same type, so they share one group: group 1 reads
    // back with two elements and eight nodes.
    Assert.True(byIds.addElement(Type.QUADS, Ints(200, 300, 400, 500), 14));
    int[] beams = { 100, 200, 200, 300 };
    // This overload takes the first node and first id by reference plus a node count; four nodes
    // make two beams of two nodes, ids 15 and 16.
    Assert.True(byIds.addElements(Type.BEAMS, out beams[0], (uint)beams.Length, out new[] { 15, 16 }[0]));
    var plain = new ElementBlock(2, false, false) { NodeBlockId = 8 };
    var types = new ElementTypeArr();
    foreach (var t in new[] { Type.TETRAHEDRONS, Type.TETRAHEDRONS, Type.POINTS }) types.push_back(t);
    // One type per element: two tetrahedrons of four nodes and one point, 4 + 4 + 1 = 9 nodes. The
    // two tetrahedrons form group 0 and the point forms group 1.
    plain.setElements(types, Ints(0, 1, 2, 3, 1, 2, 3, 4, 5));

    var db = WriteAndReopen(byIds, plain);
    var e = ElementBlock.castFromBaseClass(db.blockById(Block.BlockType.ELEMENTS, 1));
    Assert.True(e.HasElementIds);
    Assert.True(e.ReferNodesByIds);
    Assert.Equal(7, e.NodeBlockId);
    // Groups are triangles, quads and beams; elements 2 + 2 + 2 = 6; node references 6 + 8 + 4 =
    // 18.
    Assert.Equal(3u, e.ElementGroupCount);
    Assert.Equal(6u, e.ElementCount);
    Assert.Equal(18u, e.ElementNodeCount);
    Assert.Equal(Type.QUADS, e.elementGroupType(1));
    Assert.Equal(2u, e.elementGroupElementCount(1));
    Assert.Equal(8u, e.elementGroupElementNodeCount(1));
    IntArr nodes = new IntArr(), ids = new IntArr(), indices = new IntArr();
    Assert.True(e.elementGroup(1, nodes, ids));
    Assert.Equal(new[] { 100, 200, 300, 400, 200, 300, 400, 500 }, Read(nodes));
    Assert.Equal(new[] { 13, 14 }, Read(ids));
    // Indices count elements across the whole block: the beams follow two triangles and two quads,
    // so they are elements 4 and 5.
    Assert.True(e.elementIndices(2, indices));
    Assert.Equal(new[] { 4, 5 }, Read(indices));
    // The same arrays are passed again; the assertions expect only the new group's values in them,
    // not appended ones.
    Assert.True(e.elementGroup(2, nodes, ids));
    Assert.Equal(new[] { 15, 16 }, Read(ids));

    var p = ElementBlock.castFromBaseClass(db.blockById(Block.BlockType.ELEMENTS, 2));
    Assert.False(p.HasElementIds);
    Assert.Equal(2u, p.ElementGroupCount);
    Assert.Equal(Type.TETRAHEDRONS, p.elementGroupType(0));
    Assert.Equal(2u, p.elementGroupElementCount(0));
    Assert.True(p.elementGroup(1, nodes, ids));
    Assert.Equal(new[] { 5 }, Read(nodes));
    // Block 2 has no element ids, so the ids array comes back empty.
    Assert.Empty(Read(ids));
  }

  [Fact]
  public void PolyhedronFaceTopologyIsReadBack() {
    var b = new ElementBlock(1, false, false) { NodeBlockId = 1 };
    // Arguments: nodes of both elements, nodes per element (4, 4), faces per element (4, 3), nodes
    // per face for all seven faces, then the face nodes: 12 for the first element and 4 + 3 + 3 =
    // 10 for the second.
    Assert.True(b.addPolyhedronElements(Ints(1, 2, 3, 4, 2, 3, 4, 5), Ints(4, 4), Ints(4, 3), Ints(3, 3, 3, 3, 4, 3, 3),
                                        Ints(1, 3, 2, 1, 2, 4, 2, 3, 4, 3, 1, 4, 2, 3, 4, 5, 2, 3, 5, 3, 4, 5)));

    var e = ElementBlock.castFromBaseClass(WriteAndReopen(b).blockByIndex(Block.BlockType.ELEMENTS, 0));
    Assert.Equal(Type.POLYHEDRONS, e.elementGroupType(0));
    Assert.Equal(2u, e.elementGroupElementCount(0));
    IntArr a = new IntArr();
    Assert.True(e.polyhedronsElementNodeCounts(0, a));
    Assert.Equal(new[] { 4, 4 }, Read(a));
    Assert.True(e.polyhedronsFaceCounts(0, a));
    Assert.Equal(new[] { 4, 3 }, Read(a));
    Assert.True(e.polyhedronsFaceNodeCounts(0, a));
    Assert.Equal(new[] { 3, 3, 3, 3, 4, 3, 3 }, Read(a));
    Assert.True(e.polyhedronsLocalNodes(0, a));
    // Local nodes index into the element's own node list. The first element has nodes 1, 2, 3, 4,
    // so face (1, 3, 2) becomes (0, 2, 1); the second has 2, 3, 4, 5, so face (2, 3, 4, 5) becomes
    // (0, 1, 2, 3).
    Assert.Equal(new[] { 0, 2, 1, 0, 1, 3, 1, 2, 3, 2, 0, 3, 0, 1, 2, 3, 0, 1, 3, 1, 2, 3 }, Read(a));
    // Only group 0 exists, so group 1 returns false.
    Assert.False(e.polyhedronsFaceCounts(1, a));
  }

  [Fact]
  public void BeamsMapToCrossSections() {
    // Sections are indexed in the order added: 0 is a bar, 1 is a box.
    var sections = new CrossSectionsBlock(5);
    sections.addCrossSection(CrossSectionsBlock.CrossSectionType.BEAM_BAR, new StrArr(), new FloatArr());
    sections.addCrossSection(CrossSectionsBlock.CrossSectionType.BEAM_BOX, new StrArr(), new FloatArr());
    var b = new ElementBlock(1, true, false) { NodeBlockId = 1 };
    var up = new Vec3fArr();
    up.push_back(new Vec3f(0, 0, 1));
    // The mapping (1, 0) gives beam 0 section 1 and beam 1 section 0. One up direction serves both
    // beams, no eccentricities are given, and the ids are 21 and 22.
    Assert.True(b.addElementsWithCrossSections(Type.BEAMS, Ints(0, 1, 1, 2), Ints(1, 0), up, null, Ints(21, 22)));
    // The block is expected to be invalid while it maps to cross sections but has no cross-section
    // block id.
    Assert.False(b.checkValidity());
    b.CrossSectionsBlockId = 5;

    var db = WriteAndReopen(sections, b);
    var e = ElementBlock.castFromBaseClass(db.blockByIndex(Block.BlockType.ELEMENTS, 0));
    Assert.Equal(5, e.CrossSectionsBlockId);
    Assert.Equal(new[] { 1, 0 }, Read(e.crossSectionsElementMapping(0)));
    Assert.Equal(1u, e.crossSectionsDirections(0).size());
    Assert.Equal(1f, e.crossSectionsDirections(0).get(0).z());
    Assert.Equal(0u, e.crossSectionsEccentricities(0).size());
    var cs = CrossSectionsBlock.castFromBaseClass(db.blockById(Block.BlockType.CROSSSECTIONS, e.CrossSectionsBlockId));
    // Beam 0 maps to section 1, which was added as BEAM_BOX.
    Assert.Equal(CrossSectionsBlock.CrossSectionType.BEAM_BOX, cs.crossSectionType((uint)e.crossSectionsElementMapping(0).get(0)));
  }

  /// <summary>
  /// Copies the node indexes of surface i of an element type into a plain array for comparison.
  /// </summary>
  static uint[] Surface(Type t, uint i) {
    var s = ElementBlock.elementSurface(t, i);
    var v = new uint[s.size()];
    for (uint k = 0; k < v.Length; k++) v[k] = s.get(k);
    return v;
  }

  [Fact]
  public void ElementTypeTopology() {
    Assert.Equal(8u, ElementBlock.nodesPerElement(Type.HEXAHEDRONS));
    Assert.True(ElementBlock.isVolumeElement(Type.HEXAHEDRONS));
    Assert.Equal(6u, ElementBlock.surfacesPerElement(Type.HEXAHEDRONS));
    // A hexahedron's surface 1 is the face made of its local nodes 4 to 7.
    Assert.Equal(new uint[] { 4, 5, 6, 7 }, Surface(Type.HEXAHEDRONS, 1));

    Assert.Equal(10u, ElementBlock.nodesPerElement(Type.TETRAHEDRONS_10));
    Assert.True(ElementBlock.isVolumeElement(Type.TETRAHEDRONS_10));
    Assert.Equal(4u, ElementBlock.surfacesPerElement(Type.TETRAHEDRONS_10));
    // A ten-node tetrahedron's surface lists its three corner nodes and then three more nodes.
    Assert.Equal(new uint[] { 0, 2, 1, 6, 5, 4 }, Surface(Type.TETRAHEDRONS_10, 0));

    Assert.Equal(4u, ElementBlock.nodesPerElement(Type.QUADS));
    Assert.False(ElementBlock.isVolumeElement(Type.QUADS));
    Assert.Equal(1u, ElementBlock.surfacesPerElement(Type.QUADS));
    Assert.Equal(new uint[] { 0, 1, 2, 3 }, Surface(Type.QUADS, 0));

    Assert.Equal(0u, ElementBlock.surfacesPerElement(Type.BEAMS));
    // A quad has one surface, so index 1 is out of range and throws instead of returning an empty
    // array.
    Assert.Throws<ArgumentOutOfRangeException>(() => ElementBlock.elementSurface(Type.QUADS, 1));
  }

  [Fact]
  public void BlocksRefuseWhatBreaksTheirRules() {
    var nodes = new NodeBlock(1, true);
    // A block that stores ids refuses a node without one.
    Assert.False(nodes.addNode(1, 2, 3));
    var coords = new FloatArr();
    foreach (float f in new[] { 0f, 0, 0, 1 }) coords.push_back(f);
    // Four floats do not split into x, y, z triples for one id, so setNodes refuses them.
    Assert.False(nodes.setNodes(coords, Ints(1)));
    // A block without ids refuses a node that comes with one.
    Assert.False(new NodeBlock(2, false).addNode(new Vec3f(0, 0, 0), 5));
    Assert.False(nodes.checkValidity());
    Assert.True(nodes.addNode(0, 0, 0, 1));
    Assert.True(nodes.addNode(1, 0, 0, 1));
    // Both adds succeed, but the repeated id 1 leaves the block invalid.
    Assert.False(nodes.checkValidity());

    var e = new ElementBlock(1, false, false);
    // Four nodes are not a whole number of three-node triangles.
    Assert.False(e.addElements(Type.TRIANGLES, Ints(0, 1, 2, 3)));
    Assert.False(e.addElements(Type.TRIANGLES, Ints(0, 1, 2), Ints(7)));
    // A block with element ids refuses an element given without one.
    Assert.False(new ElementBlock(2, true, false).addElement(Type.BEAMS, Ints(0, 1)));
    // Cross sections are refused for quads.
    Assert.False(e.addElementsWithCrossSections(Type.QUADS, Ints(0, 1, 2, 3), Ints(0), null));
    var types = new ElementTypeArr();
    types.push_back(Type.QUADS);
    // A length mismatch here throws ArgumentException instead of returning false.
    Assert.Throws<ArgumentException>(() => e.setElements(types, Ints(0, 1, 2)));
    // Face node lists must hold three nodes for the one face declared with three nodes.
    Assert.False(e.addPolyhedronElements(Ints(1, 2, 3, 4), Ints(4), Ints(1), Ints(3), Ints(1, 2)));
    // Node 9 is not among the element's nodes 1 to 4, so the face is refused.
    Assert.False(e.addPolyhedronElements(Ints(1, 2, 3, 4), Ints(4), Ints(1), Ints(3), Ints(1, 2, 9)));
    Assert.True(e.addElements(Type.TRIANGLES, Ints(0, 1, 2)));
    Assert.False(e.elementGroup(1, new IntArr(), new IntArr()));
    // The block holds a valid triangle yet is invalid while NodeBlockId is unset; setting it below
    // lets the write succeed.
    Assert.False(e.checkValidity());

    var file = Create(TempPath());
    var db = new Database(file, new Str("db"), 1);
    Assert.False(db.writeBlock(e));
    // The node block with the repeated id is refused on writing too.
    Assert.False(db.writeBlock(nodes));
    e.NodeBlockId = 1;
    Assert.True(db.writeBlock(e));
  }
}
