// Stand-in for the native VTFx library: node blocks, element blocks and the element-type
// topology, each block kind with its rules and the one routine (io) that saves and loads it.
#include <algorithm>
#include "vtfx.h"

// ---- NodeBlock: x,y,z triples, with one id per node where the block was made with ids.
struct NodeBlock : Block {
  static constexpr BlockType kind = NODES;
  unsigned withIds;
  FloatArr coords;
  IntArr ids;
  NodeBlock(int id = 0, bool withIds = false) : Block(id, kind), withIds(withIds) {}
  bool set(const float* c, size_t n, const IntArr* newIds) {
    if (!wholeItems(n, 3, newIds, withIds)) return false;
    coords.assign(c, c + n);
    ids = newIds ? *newIds : IntArr();
    return true;
  }
  bool add(float x, float y, float z, const int* id) {
    if ((id != nullptr) != bool(withIds)) return false;
    coords.insert(coords.end(), {x, y, z});
    if (id) ids.push_back(*id);
    return true;
  }
  bool valid() const override { return !coords.empty() && distinct(ids); }
  Block* clone() const override { return new NodeBlock(*this); }
  void io(Archive& a) override { a(withIds, coords, ids); }
};
BLOCK_ENTRIES(NodeBlock)

static FloatArr flat(const Vec3fArr& v) {
  FloatArr c;
  for (auto& p : v) c.insert(c.end(), {p.x, p.y, p.z});
  return c;
}
API NodeBlock* new_NodeBlock(int id, unsigned withIds) { return new NodeBlock(id, withIds); }
API unsigned NodeBlock_NodeCount_get(NodeBlock* b) { return guard([&] { return unsigned(ref(b).coords.size() / 3); }); }
API IntArr* NodeBlock_nodeIds(NodeBlock* b) { return guard([&] { return new IntArr(ref(b).ids); }); }
API Vec3fArr* NodeBlock_nodes(NodeBlock* b) {
  return guard([&] {
    auto* v = new Vec3fArr;
    for (size_t i = 0; i + 2 < ref(b).coords.size(); i += 3) v->push_back({b->coords[i], b->coords[i + 1], b->coords[i + 2]});
    return v;
  });
}
API unsigned NodeBlock_setNodes__SWIG_0(NodeBlock* b, FloatArr* c, IntArr* ids) {
  return guard([&] { return ref(b).set(ref(c, "coordinates").data(), c->size(), &ref(ids, "nodeIds")); });
}
API unsigned NodeBlock_setNodes__SWIG_1(NodeBlock* b, FloatArr* c) {
  return guard([&] { return ref(b).set(ref(c, "coordinates").data(), c->size(), nullptr); });
}
API unsigned NodeBlock_setNodes__SWIG_2(NodeBlock* b, Vec3fArr* c, IntArr* ids) {
  return guard([&] { FloatArr f = flat(ref(c, "coordinates")); return ref(b).set(f.data(), f.size(), &ref(ids, "nodeIds")); });
}
API unsigned NodeBlock_setNodes__SWIG_3(NodeBlock* b, Vec3fArr* c) {
  return guard([&] { FloatArr f = flat(ref(c, "coordinates")); return ref(b).set(f.data(), f.size(), nullptr); });
}
API unsigned NodeBlock_allocateNodes(NodeBlock* b, unsigned n) { return guard([&] { ref(b).coords.reserve(3 * size_t(n)); return true; }); }
API unsigned NodeBlock_addNode__SWIG_0(NodeBlock* b, float x, float y, float z, int id) { return guard([&] { return ref(b).add(x, y, z, &id); }); }
API unsigned NodeBlock_addNode__SWIG_1(NodeBlock* b, float x, float y, float z) { return guard([&] { return ref(b).add(x, y, z, nullptr); }); }
API unsigned NodeBlock_addNode__SWIG_2(NodeBlock* b, Vec3f* p, int id) {
  return guard([&] { Vec3f& v = ref(p, "node"); return ref(b).add(v.x, v.y, v.z, &id); });
}
API unsigned NodeBlock_addNode__SWIG_3(NodeBlock* b, Vec3f* p) {
  return guard([&] { Vec3f& v = ref(p, "node"); return ref(b).add(v.x, v.y, v.z, nullptr); });
}
API int NodeBlock_nodeIndex(NodeBlock* b, int id) {
  return guard([&] {
    for (size_t i = 0; i < ref(b).ids.size(); i++) if (b->ids[i] == id) return int(i);
    return -1;
  });
}

// ---- The element-type topology, one row a type, in ElementBlock.ElementType's order.
// Numbering: corner nodes first; then, for a quadratic type, one mid-edge node per edge in the
// order of the type's edge list (mid-edge node k is node corners + k); then a centre node
// (QUADS_9: node 8). A volume type's faces are listed by corner nodes, anti-clockwise seen from
// outside; a quadratic face adds the mid-edge nodes of its sides after its corners, in order. A
// 2D type has one surface: all its nodes. Points, beams and polyhedrons have none.
enum { POINTS, BEAMS, BEAMS_3, TRIANGLES, QUADS_9 = 7, POLYHEDRONS = 16, UNKNOWN_ELEMENT };
using Faces = std::vector<std::vector<unsigned>>;
using Edges = std::vector<std::pair<unsigned, unsigned>>;
static const Faces PYRAMID_FACES = {{0, 3, 2, 1}, {0, 1, 4}, {1, 2, 4}, {2, 3, 4}, {3, 0, 4}};
static const Edges PYRAMID_EDGES = {{0, 1}, {1, 2}, {2, 3}, {3, 0}, {0, 4}, {1, 4}, {2, 4}, {3, 4}};
static const Faces TETRA_FACES = {{0, 2, 1}, {0, 1, 3}, {1, 2, 3}, {2, 0, 3}};
static const Edges TETRA_EDGES = {{0, 1}, {1, 2}, {2, 0}, {0, 3}, {1, 3}, {2, 3}};
static const Faces HEXA_FACES = {{0, 3, 2, 1}, {4, 5, 6, 7}, {0, 1, 5, 4}, {1, 2, 6, 5}, {2, 3, 7, 6}, {3, 0, 4, 7}};
static const Edges HEXA_EDGES = {{0, 1}, {1, 2}, {2, 3}, {3, 0}, {4, 5}, {5, 6}, {6, 7}, {7, 4}, {0, 4}, {1, 5}, {2, 6}, {3, 7}};
static const Faces PENTA_FACES = {{0, 2, 1}, {3, 4, 5}, {0, 1, 4, 3}, {1, 2, 5, 4}, {2, 0, 3, 5}};
static const Edges PENTA_EDGES = {{0, 1}, {1, 2}, {2, 0}, {3, 4}, {4, 5}, {5, 3}, {0, 3}, {1, 4}, {2, 5}};
static const Faces NONE_F;
static const Edges NONE_E;
struct Topology {
  unsigned nodes, corners;
  bool volume;
  const Faces& faces;  // empty for the kinds that are not volumes
  const Edges& edges;
};
static const Topology TOPOLOGY[] = {
    {1, 1, false, NONE_F, NONE_E},                {2, 2, false, NONE_F, NONE_E},
    {3, 2, false, NONE_F, NONE_E},                {3, 3, false, NONE_F, NONE_E},
    {6, 3, false, NONE_F, NONE_E},                {4, 4, false, NONE_F, NONE_E},
    {8, 4, false, NONE_F, NONE_E},                {9, 4, false, NONE_F, NONE_E},
    {5, 5, true, PYRAMID_FACES, PYRAMID_EDGES},   {13, 5, true, PYRAMID_FACES, PYRAMID_EDGES},
    {4, 4, true, TETRA_FACES, TETRA_EDGES},       {10, 4, true, TETRA_FACES, TETRA_EDGES},
    {8, 8, true, HEXA_FACES, HEXA_EDGES},         {20, 8, true, HEXA_FACES, HEXA_EDGES},
    {6, 6, true, PENTA_FACES, PENTA_EDGES},       {15, 6, true, PENTA_FACES, PENTA_EDGES},
    {0, 0, true, NONE_F, NONE_E},                 {0, 0, false, NONE_F, NONE_E}};

static const Topology& topology(int type) {
  if (type < 0 || type > UNKNOWN_ELEMENT) throw ArgError{ArgError::OUT_OF_RANGE, "elementType"};
  return TOPOLOGY[type];
}
static unsigned nodesPer(int type) { return type >= 0 && type < UNKNOWN_ELEMENT ? TOPOLOGY[type].nodes : 0; }
static unsigned surfaces(int type) {
  return topology(type).volume ? unsigned(TOPOLOGY[type].faces.size()) : type >= TRIANGLES && type <= QUADS_9;
}
static UIntArr surface(int type, unsigned i) {
  const Topology& t = topology(type);
  if (i >= surfaces(type)) throw ArgError{ArgError::OUT_OF_RANGE, "surfaceIndex"};
  UIntArr s;
  if (!t.volume) {
    for (unsigned n = 0; n < t.nodes; n++) s.push_back(n);
    return s;
  }
  const auto& face = t.faces[i];
  s = face;
  if (t.nodes > t.corners)
    for (size_t k = 0; k < face.size(); k++) {
      unsigned a = face[k], b = face[(k + 1) % face.size()];
      for (size_t e = 0; e < t.edges.size(); e++)
        if (t.edges[e] == std::make_pair(a, b) || t.edges[e] == std::make_pair(b, a)) s.push_back(t.corners + unsigned(e));
    }
  return s;
}
API unsigned ElementBlock_nodesPerElement(int type) { return guard([&] { return topology(type).nodes; }); }
API unsigned ElementBlock_isVolumeElement(int type) { return guard([&] { return topology(type).volume; }); }
API unsigned ElementBlock_surfacesPerElement(int type) { return guard([&] { return surfaces(type); }); }
API UIntArr* ElementBlock_elementSurface(int type, unsigned i) { return guard([&] { return new UIntArr(surface(type, i)); }); }

// ---- ElementBlock: groups of elements of one type each.
struct Group {
  int type = UNKNOWN_ELEMENT;
  unsigned count = 0;
  IntArr nodes, ids;
  IntArr nodeCounts, faceCounts, faceNodeCounts, localNodes;  // polyhedrons
  IntArr mappings;                                             // beams with cross-sections
  Vec3fArr directions, eccentricities;
  void io(Archive& a) { a(type, count, nodes, ids, nodeCounts, faceCounts, faceNodeCounts, localNodes, mappings, directions, eccentricities); }
};

struct ElementBlock : Block {
  static constexpr BlockType kind = ELEMENTS;
  unsigned withIds, byIds;
  int nodeBlockId = -1, crossSectionsBlockId = -1;  // -1: not given
  std::vector<Group> groups;
  ElementBlock(int id = 0, bool withIds = false, bool byIds = false) : Block(id, kind), withIds(withIds), byIds(byIds) {}

  // A group of whole elements of one fixed-size type, with ids as the block's choice asks.
  bool make(Group& g, int type, IntArr nodes, const IntArr* ids) {
    unsigned n = nodesPer(type);
    if (type == POLYHEDRONS || !wholeItems(nodes.size(), n, ids, withIds)) return false;
    g.type = type, g.count = unsigned(nodes.size() / n), g.nodes = std::move(nodes);
    if (ids) g.ids = *ids;
    return true;
  }
  bool add(int type, IntArr nodes, const IntArr* ids) {
    Group g;
    if (!make(g, type, std::move(nodes), ids)) return false;
    groups.push_back(std::move(g));
    return true;
  }
  bool addOne(int type, IntArr nodes, const int* id) {
    IntArr ids(id, id + (id != nullptr));
    Group g;
    if (nodes.size() != nodesPer(type) || !make(g, type, std::move(nodes), id ? &ids : nullptr)) return false;
    if (groups.empty() || groups.back().type != type || !groups.back().mappings.empty()) groups.push_back(Group{type});
    Group& last = groups.back();
    last.count++;
    last.nodes.insert(last.nodes.end(), g.nodes.begin(), g.nodes.end());
    last.ids.insert(last.ids.end(), ids.begin(), ids.end());
    return true;
  }
  void set(const IntArr& types, const IntArr& nodes, const IntArr* ids) {
    std::vector<Group> made;
    size_t at = 0;
    for (size_t e = 0; e < types.size(); e++) {
      unsigned n = nodesPer(types[e]);
      if (!n || types[e] == POLYHEDRONS || at + n > nodes.size()) throw ArgError{ArgError::ARGUMENT, "elementNodes"};
      if (made.empty() || made.back().type != types[e]) made.push_back(Group{types[e]});
      made.back().count++;
      made.back().nodes.insert(made.back().nodes.end(), nodes.begin() + at, nodes.begin() + at + n);
      if (ids && e < ids->size()) made.back().ids.push_back((*ids)[e]);
      at += n;
    }
    if (at != nodes.size() || (ids != nullptr) != bool(withIds) || (ids && ids->size() != types.size()))
      throw ArgError{ArgError::ARGUMENT, ids && !withIds ? "elementIds" : "elementNodes"};
    groups = std::move(made);
  }
  bool addPolyhedrons(IntArr nodes, const IntArr& nodeCounts, const IntArr& faceCounts, const IntArr& faceNodeCounts,
                      const IntArr& faceNodes, const IntArr* ids) {
    auto sum = [](const IntArr& v, size_t& total) {
      total = 0;
      for (int c : v) if (c < 0) return false; else total += c;
      return true;
    };
    size_t nodeTotal, faceTotal, faceNodeTotal;
    if (!sum(nodeCounts, nodeTotal) || !sum(faceCounts, faceTotal) || !sum(faceNodeCounts, faceNodeTotal)) return false;
    if (nodeCounts.size() != faceCounts.size() || nodeTotal != nodes.size() || faceTotal != faceNodeCounts.size() ||
        faceNodeTotal != faceNodes.size() || !wholeItems(nodeCounts.size(), 1, ids, withIds))
      return false;
    Group g{POLYHEDRONS, unsigned(nodeCounts.size()), std::move(nodes), ids ? *ids : IntArr(), nodeCounts, faceCounts, faceNodeCounts};
    size_t first = 0, face = 0, at = 0;
    for (size_t e = 0; e < nodeCounts.size(); first += nodeCounts[e++])
      for (int f = 0; f < faceCounts[e]; f++, face++)
        for (int k = 0; k < faceNodeCounts[face]; k++, at++) {
          auto begin = g.nodes.begin() + first, end = begin + nodeCounts[e];
          auto it = std::find(begin, end, faceNodes[at]);
          if (it == end) return false;
          g.localNodes.push_back(int(it - begin));
        }
    groups.push_back(std::move(g));
    return true;
  }
  bool addWithCrossSections(int type, IntArr nodes, const IntArr& mappings, const Vec3fArr* dirs, const Vec3fArr* eccs,
                            const IntArr* ids) {
    Group g;
    if ((type != BEAMS && type != BEAMS_3) || !make(g, type, std::move(nodes), ids) || mappings.size() != g.count) return false;
    for (auto* v : {dirs, eccs}) if (v && v->size() != 1 && v->size() != g.count) return false;
    g.mappings = mappings;
    if (dirs) g.directions = *dirs;
    if (eccs) g.eccentricities = *eccs;
    groups.push_back(std::move(g));
    return true;
  }
  unsigned elementCount() const {
    unsigned n = 0;
    for (auto& g : groups) n += g.count;
    return n;
  }
  bool valid() const override {
    IntArr ids;
    bool sections = false;
    for (auto& g : groups) ids.insert(ids.end(), g.ids.begin(), g.ids.end()), sections |= !g.mappings.empty();
    return elementCount() > 0 && nodeBlockId != -1 && distinct(ids) && (!sections || crossSectionsBlockId != -1);
  }
  Block* clone() const override { return new ElementBlock(*this); }
  void io(Archive& a) override { a(withIds, byIds, nodeBlockId, crossSectionsBlockId, groups); }
};
BLOCK_ENTRIES(ElementBlock)
VALIDITY_ENTRY(ElementBlock)

static IntArr read(const int* p, size_t n) { return p ? IntArr(p, p + n) : IntArr(); }
static const IntArr* idsFor(IntArr& ids, const int* p, int type, size_t nodeCount) {
  unsigned n = nodesPer(type);
  ids = read(p, n ? nodeCount / n : 0);
  return p ? &ids : nullptr;
}
static const Vec3fArr* vecs(Vec3fArr& v, const Vec3f* p, size_t n) {
  if (p) v.assign(p, p + n);
  return p ? &v : nullptr;
}
static Group* group(ElementBlock* b, unsigned g, bool polyhedrons = false) {
  auto& groups = ref(b).groups;
  return g < groups.size() && (!polyhedrons || groups[g].type == POLYHEDRONS) ? &groups[g] : nullptr;
}
static bool fill(Group* g, IntArr* out, const IntArr& from) {
  ref(out, "array");
  if (g) *out = from;
  return g != nullptr;
}

API ElementBlock* new_ElementBlock(int id, unsigned withIds, unsigned byIds) { return new ElementBlock(id, withIds, byIds); }
API int ElementBlock_elementGroupType(ElementBlock* b, unsigned g) { return guard([&] { return at(ref(b).groups, g).type; }); }
API unsigned ElementBlock_elementGroupElementCount(ElementBlock* b, unsigned g) { return guard([&] { return at(ref(b).groups, g).count; }); }
API unsigned ElementBlock_elementGroupElementNodeCount(ElementBlock* b, unsigned g) {
  return guard([&] { return unsigned(at(ref(b).groups, g).nodes.size()); });
}
API unsigned ElementBlock_elementGroup(ElementBlock* b, unsigned g, IntArr* nodes, IntArr* ids) {
  return guard([&] {
    Group* gr = group(b, g);
    ref(ids, "elementIds");
    return fill(gr, nodes, gr ? gr->nodes : IntArr()) && fill(gr, ids, gr->ids);
  });
}
API unsigned ElementBlock_elementIndices(ElementBlock* b, unsigned g, IntArr* indices) {
  return guard([&] {
    Group* gr = group(b, g);
    IntArr list;
    int first = 0;
    for (unsigned i = 0; gr && i < g; i++) first += b->groups[i].count;
    for (unsigned i = 0; gr && i < gr->count; i++) list.push_back(first + int(i));
    return fill(gr, indices, list);
  });
}
API unsigned ElementBlock_polyhedronsFaceCounts(ElementBlock* b, unsigned g, IntArr* out) {
  return guard([&] { Group* gr = group(b, g, true); return fill(gr, out, gr ? gr->faceCounts : IntArr()); });
}
API unsigned ElementBlock_polyhedronsFaceNodeCounts(ElementBlock* b, unsigned g, IntArr* out) {
  return guard([&] { Group* gr = group(b, g, true); return fill(gr, out, gr ? gr->faceNodeCounts : IntArr()); });
}
API unsigned ElementBlock_polyhedronsLocalNodes(ElementBlock* b, unsigned g, IntArr* out) {
  return guard([&] { Group* gr = group(b, g, true); return fill(gr, out, gr ? gr->localNodes : IntArr()); });
}
API unsigned ElementBlock_polyhedronsElementNodeCounts(ElementBlock* b, unsigned g, IntArr* out) {
  return guard([&] { Group* gr = group(b, g, true); return fill(gr, out, gr ? gr->nodeCounts : IntArr()); });
}
API void ElementBlock_setElements__SWIG_0(ElementBlock* b, ElementTypeArr* types, IntArr* nodes, IntArr* ids) {
  guard([&] { ref(b).set(ref(types, "elementTypes"), ref(nodes, "elementNodes"), &ref(ids, "elementIds")); });
}
API void ElementBlock_setElements__SWIG_1(ElementBlock* b, ElementTypeArr* types, IntArr* nodes) {
  guard([&] { ref(b).set(ref(types, "elementTypes"), ref(nodes, "elementNodes"), nullptr); });
}
API unsigned ElementBlock_addElements__SWIG_0(ElementBlock* b, int type, IntArr* nodes, IntArr* ids) {
  return guard([&] { return ref(b).add(type, ref(nodes, "elementNodes"), &ref(ids, "elementIds")); });
}
API unsigned ElementBlock_addElements__SWIG_1(ElementBlock* b, int type, IntArr* nodes) {
  return guard([&] { return ref(b).add(type, ref(nodes, "elementNodes"), nullptr); });
}
API unsigned ElementBlock_addElements__SWIG_2(ElementBlock* b, int type, const int* nodes, unsigned n, const int* ids) {
  return guard([&] { IntArr i; return ref(b).add(type, read(nodes, n), idsFor(i, &ref(ids, "elementIds"), type, n)); });
}
API unsigned ElementBlock_addElements__SWIG_3(ElementBlock* b, int type, const int* nodes, unsigned n) {
  return guard([&] { return ref(b).add(type, read(nodes, n), nullptr); });
}
API unsigned ElementBlock_addElement__SWIG_0(ElementBlock* b, int type, IntArr* nodes, int id) {
  return guard([&] { return ref(b).addOne(type, ref(nodes, "elementNodes"), &id); });
}
API unsigned ElementBlock_addElement__SWIG_1(ElementBlock* b, int type, IntArr* nodes) {
  return guard([&] { return ref(b).addOne(type, ref(nodes, "elementNodes"), nullptr); });
}
API unsigned ElementBlock_addElement__SWIG_2(ElementBlock* b, int type, const int* nodes, unsigned n, int id) {
  return guard([&] { return ref(b).addOne(type, read(nodes, n), &id); });
}
API unsigned ElementBlock_addElement__SWIG_3(ElementBlock* b, int type, const int* nodes, unsigned n) {
  return guard([&] { return ref(b).addOne(type, read(nodes, n), nullptr); });
}
API unsigned ElementBlock_addPolyhedronElements__SWIG_0(ElementBlock* b, IntArr* nodes, IntArr* nodeCounts, IntArr* faceCounts,
                                                        IntArr* faceNodeCounts, IntArr* faceNodes, IntArr* ids) {
  return guard([&] {
    return ref(b).addPolyhedrons(ref(nodes, "elementNodes"), ref(nodeCounts, "numNodesPerPolyhedron"), ref(faceCounts, "numFacesPerPolyhedron"),
                                 ref(faceNodeCounts, "numNodesPerFace"), ref(faceNodes, "globalFaceNodeIndices"), &ref(ids, "elementIds"));
  });
}
API unsigned ElementBlock_addPolyhedronElements__SWIG_1(ElementBlock* b, IntArr* nodes, IntArr* nodeCounts, IntArr* faceCounts,
                                                        IntArr* faceNodeCounts, IntArr* faceNodes) {
  return guard([&] {
    return ref(b).addPolyhedrons(ref(nodes, "elementNodes"), ref(nodeCounts, "numNodesPerPolyhedron"), ref(faceCounts, "numFacesPerPolyhedron"),
                                 ref(faceNodeCounts, "numNodesPerFace"), ref(faceNodes, "globalFaceNodeIndices"), nullptr);
  });
}
API unsigned ElementBlock_addPolyhedronElements__SWIG_2(ElementBlock* b, const int* nodes, unsigned n, const int* nodeCounts, unsigned nn,
                                                        const int* faceCounts, unsigned nf, const int* faceNodeCounts, unsigned nfn,
                                                        const int* faceNodes, unsigned nfnodes, const int* ids) {
  return guard([&] {
    IntArr i = read(&ref(ids, "elementIds"), nn);
    return ref(b).addPolyhedrons(read(nodes, n), read(nodeCounts, nn), read(faceCounts, nf), read(faceNodeCounts, nfn), read(faceNodes, nfnodes), &i);
  });
}
API unsigned ElementBlock_addPolyhedronElements__SWIG_3(ElementBlock* b, const int* nodes, unsigned n, const int* nodeCounts, unsigned nn,
                                                        const int* faceCounts, unsigned nf, const int* faceNodeCounts, unsigned nfn,
                                                        const int* faceNodes, unsigned nfnodes) {
  return guard([&] {
    return ref(b).addPolyhedrons(read(nodes, n), read(nodeCounts, nn), read(faceCounts, nf), read(faceNodeCounts, nfn), read(faceNodes, nfnodes), nullptr);
  });
}
API IntArr* ElementBlock_crossSectionsElementMapping(ElementBlock* b, unsigned g) { return guard([&] { return new IntArr(at(ref(b).groups, g).mappings); }); }
API Vec3fArr* ElementBlock_crossSectionsDirections(ElementBlock* b, unsigned g) { return guard([&] { return new Vec3fArr(at(ref(b).groups, g).directions); }); }
API Vec3fArr* ElementBlock_crossSectionsEccentricities(ElementBlock* b, unsigned g) {
  return guard([&] { return new Vec3fArr(at(ref(b).groups, g).eccentricities); });
}
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_0(ElementBlock* b, int type, IntArr* nodes, IntArr* mappings, Vec3fArr* dirs,
                                                               Vec3fArr* eccs, IntArr* ids) {
  return guard([&] { return ref(b).addWithCrossSections(type, ref(nodes, "elementNodes"), ref(mappings, "mappings"), dirs, eccs, &ref(ids, "elementIds")); });
}
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_1(ElementBlock* b, int type, IntArr* nodes, IntArr* mappings, Vec3fArr* dirs, Vec3fArr* eccs) {
  return guard([&] { return ref(b).addWithCrossSections(type, ref(nodes, "elementNodes"), ref(mappings, "mappings"), dirs, eccs, nullptr); });
}
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_2(ElementBlock* b, int type, IntArr* nodes, IntArr* mappings, Vec3fArr* dirs) {
  return guard([&] { return ref(b).addWithCrossSections(type, ref(nodes, "elementNodes"), ref(mappings, "mappings"), dirs, nullptr, nullptr); });
}
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_3(ElementBlock* b, int type, const int* nodes, unsigned n, const int* mappings,
                                                               unsigned nm, const Vec3f* dirs, unsigned nd, const Vec3f* eccs, unsigned ne,
                                                               const int* ids) {
  return guard([&] {
    IntArr i;
    Vec3fArr d, e;
    return ref(b).addWithCrossSections(type, read(nodes, n), read(mappings, nm), vecs(d, dirs, nd), vecs(e, eccs, ne),
                                       idsFor(i, &ref(ids, "elementIds"), type, n));
  });
}
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_4(ElementBlock* b, int type, const int* nodes, unsigned n, const int* mappings,
                                                               unsigned nm, const Vec3f* dirs, unsigned nd, const Vec3f* eccs, unsigned ne) {
  return guard([&] {
    Vec3fArr d, e;
    return ref(b).addWithCrossSections(type, read(nodes, n), read(mappings, nm), vecs(d, dirs, nd), vecs(e, eccs, ne), nullptr);
  });
}
// Without a count, eccentricities is one vector for all the elements.
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_5(ElementBlock* b, int type, const int* nodes, unsigned n, const int* mappings,
                                                               unsigned nm, const Vec3f* dirs, unsigned nd, const Vec3f* eccs) {
  return ElementBlock_addElementsWithCrossSections__SWIG_4(b, type, nodes, n, mappings, nm, dirs, nd, eccs, 1);
}
API unsigned ElementBlock_addElementsWithCrossSections__SWIG_6(ElementBlock* b, int type, const int* nodes, unsigned n, const int* mappings,
                                                               unsigned nm, const Vec3f* dirs, unsigned nd) {
  return ElementBlock_addElementsWithCrossSections__SWIG_4(b, type, nodes, n, mappings, nm, dirs, nd, nullptr, 0);
}
API unsigned ElementBlock_ElementCount_get(ElementBlock* b) { return guard([&] { return ref(b).elementCount(); }); }
API unsigned ElementBlock_ElementNodeCount_get(ElementBlock* b) {
  return guard([&] {
    size_t n = 0;
    for (auto& g : ref(b).groups) n += g.nodes.size();
    return unsigned(n);
  });
}
API unsigned ElementBlock_ElementGroupCount_get(ElementBlock* b) { return guard([&] { return unsigned(ref(b).groups.size()); }); }
API unsigned ElementBlock_HasElementIds_get(ElementBlock* b) { return guard([&] { return ref(b).withIds; }); }
API unsigned ElementBlock_ReferNodesByIds_get(ElementBlock* b) { return guard([&] { return ref(b).byIds; }); }
API void ElementBlock_NodeBlockId_set(ElementBlock* b, int id) { guard([&] { ref(b).nodeBlockId = id; }); }
API int ElementBlock_NodeBlockId_get(ElementBlock* b) { return guard([&] { return ref(b).nodeBlockId; }); }
API void ElementBlock_CrossSectionsBlockId_set(ElementBlock* b, int id) { guard([&] { ref(b).crossSectionsBlockId = id; }); }
API int ElementBlock_CrossSectionsBlockId_get(ElementBlock* b) { return guard([&] { return ref(b).crossSectionsBlockId; }); }
