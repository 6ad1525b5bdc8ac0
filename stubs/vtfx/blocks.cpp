// Stand-in for the native VTFx library: the block kinds of states, cross-sections, geometry,
// results and sets, each with its rules and with the one routine (io) that saves and loads its
// whole state. Nodes and elements are in elements.cpp. The kinds made without a block id
// (state info, geometry, geometry info) have block id 1.
#include <algorithm>
#include "file.h"

BlockMaker blockMakers[ILLEGAL];

bool distinct(IntArr ids) {
  std::sort(ids.begin(), ids.end());
  return std::adjacent_find(ids.begin(), ids.end()) == ids.end();
}

// ---- StateInfoBlock: the states (id, name, reference value) and groups of states.
struct StateInfoBlock : Block {
  static constexpr BlockType kind = STATEINFO;
  struct State {
    int id;
    std::string name;
    float value;
    int valueType;
    void io(Archive& a) { a(id, name, value, valueType); }
  };
  struct Group {
    int id;
    std::string name;
    IntArr stateIds;
    void io(Archive& a) { a(id, name, stateIds); }
  };
  std::vector<State> states;
  std::vector<Group> groups;
  StateInfoBlock() : Block(1, kind) {}
  uint32_t index(int id) const {
    for (size_t i = 0; i < states.size(); i++) if (states[i].id == id) return uint32_t(i);
    return UINT32_MAX;
  }
  bool valid() const override { return !states.empty(); }
  Block* clone() const override { return new StateInfoBlock(*this); }
  void io(Archive& a) override { a(states, groups); }
};
BLOCK_ENTRIES(StateInfoBlock)
VALIDITY_ENTRY(StateInfoBlock)
API StateInfoBlock* new_StateInfoBlock() { return new StateInfoBlock; }
API unsigned StateInfoBlock_addStateInfo(StateInfoBlock* b, int id, Str* name, float value, int valueType) {
  return guard([&] {
    const std::string& n = str(name, "stateName");
    if (ref(b).index(id) != UINT32_MAX) return false;
    b->states.push_back({id, n, value, valueType});
    return true;
  });
}
API unsigned StateInfoBlock_stateIndex(StateInfoBlock* b, int id) { return guard([&] { return ref(b).index(id); }); }
API int StateInfoBlock_stateId(StateInfoBlock* b, unsigned i) { return guard([&] { return at(ref(b).states, i).id; }); }
API Str* StateInfoBlock_stateName(StateInfoBlock* b, unsigned i) { return guard([&] { return newStr(at(ref(b).states, i).name); }); }
API float StateInfoBlock_stateReferenceValue(StateInfoBlock* b, unsigned i) { return guard([&] { return at(ref(b).states, i).value; }); }
API int StateInfoBlock_stateReferenceValueType(StateInfoBlock* b, unsigned i) {
  return guard([&] { return at(ref(b).states, i).valueType; });
}
API unsigned StateInfoBlock_addGroupInfo(StateInfoBlock* b, int id, Str* name, IntArr* stateIds) {
  return guard([&] {
    const std::string& n = str(name, "groupName");
    for (auto& g : ref(b).groups) if (g.id == id) return false;
    for (int s : ref(stateIds, "stateIds")) if (b->index(s) == UINT32_MAX) return false;
    b->groups.push_back({id, n, *stateIds});
    return true;
  });
}
API unsigned StateInfoBlock_groupCount(StateInfoBlock* b) { return guard([&] { return unsigned(ref(b).groups.size()); }); }
API int StateInfoBlock_groupId(StateInfoBlock* b, unsigned i) { return guard([&] { return at(ref(b).groups, i).id; }); }
API Str* StateInfoBlock_groupName(StateInfoBlock* b, unsigned i) { return guard([&] { return newStr(at(ref(b).groups, i).name); }); }
API IntArr* StateInfoBlock_groupStateIds(StateInfoBlock* b, unsigned i) {
  return guard([&] { return new IntArr(at(ref(b).groups, i).stateIds); });
}
API unsigned StateInfoBlock_StateCount_get(StateInfoBlock* b) { return guard([&] { return unsigned(ref(b).states.size()); }); }

// ---- CrossSectionsBlock: beam cross-sections, each a type with named parameter values.
struct CrossSectionsBlock : Block {
  static constexpr BlockType kind = CROSSSECTIONS;
  struct Section {
    int type;
    StrArr names;
    FloatArr values;
    void io(Archive& a) { a(type, names, values); }
  };
  std::vector<Section> sections;
  CrossSectionsBlock(int id = 0) : Block(id, kind) {}
  bool valid() const override { return !sections.empty(); }
  Block* clone() const override { return new CrossSectionsBlock(*this); }
  void io(Archive& a) override { a(sections); }
};
BLOCK_ENTRIES(CrossSectionsBlock)
API CrossSectionsBlock* new_CrossSectionsBlock(int id) { return new CrossSectionsBlock(id); }
API int CrossSectionsBlock_addCrossSection(CrossSectionsBlock* b, int type, StrArr* names, FloatArr* values) {
  return guard([&] {
    if (ref(names, "parameterNames").size() != ref(values, "parameterValues").size()) return -1;
    ref(b).sections.push_back({type, *names, *values});
    return int(b->sections.size()) - 1;
  });
}
API unsigned CrossSectionsBlock_crossSectionCount(CrossSectionsBlock* b) { return guard([&] { return unsigned(ref(b).sections.size()); }); }
API int CrossSectionsBlock_crossSectionType(CrossSectionsBlock* b, unsigned i) { return guard([&] { return at(ref(b).sections, i).type; }); }
API StrArr* CrossSectionsBlock_crossSectionParameterNames(CrossSectionsBlock* b, unsigned i) {
  return guard([&] { return new StrArr(at(ref(b).sections, i).names); });
}
API FloatArr* CrossSectionsBlock_crossSectionParameterValues(CrossSectionsBlock* b, unsigned i) {
  return guard([&] { return new FloatArr(at(ref(b).sections, i).values); });
}

// ---- GeometryBlock: for each geometry, element blocks with part ids, fixed in time or per state.
struct GeometryBlock : Block {
  static constexpr BlockType kind = GEOMETRY;
  using Lists = std::vector<std::pair<IntArr, IntArr>>;  // per geometry: element block ids, part ids
  unsigned count;
  StateLists<Lists> lists;
  GeometryBlock(unsigned n = 0) : Block(1, kind), count(n) {}
  std::pair<IntArr, IntArr>& list(unsigned g, const int* stateId) {
    Lists& l = stateId ? lists.forState(*stateId) : lists.fixed;
    l.resize(count);
    return l[g];
  }
  const IntArr& read(unsigned g, unsigned stateIndex) const {
    if (g >= count) throw ArgError{ArgError::OUT_OF_RANGE, "geometryIndex"};
    const Lists& own = lists.byIndex(stateIndex);
    if (g < own.size() && !own[g].first.empty()) return own[g].first;
    static const IntArr none;
    return g < lists.fixed.size() ? lists.fixed[g].first : none;
  }
  bool valid() const override {
    auto any = [](const Lists& l) {
      for (auto& p : l) if (!p.first.empty()) return true;
      return false;
    };
    bool found = any(lists.fixed);
    for (auto& s : lists.states) found |= any(s.second);
    return found;
  }
  Block* clone() const override { return new GeometryBlock(*this); }
  void io(Archive& a) override { a(count, lists); }
};
BLOCK_ENTRIES(GeometryBlock)
VALIDITY_ENTRY(GeometryBlock)
static unsigned setGeometry(GeometryBlock* b, unsigned g, IntArr* ids, const int* stateId, IntArr* parts) {
  return guard([&] {
    if (g >= ref(b).count || ref(ids, "elementBlockIds").size() != ref(parts, "partIds").size()) return false;
    b->list(g, stateId) = {*ids, *parts};
    return true;
  });
}
static unsigned addGeometry(GeometryBlock* b, unsigned g, int id, const int* stateId, int part) {
  return guard([&] {
    if (g >= ref(b).count) return false;
    auto& l = b->list(g, stateId);
    l.first.push_back(id), l.second.push_back(part);
    return true;
  });
}
API GeometryBlock* new_GeometryBlock(unsigned n) { return new GeometryBlock(n); }
API unsigned GeometryBlock_partCount(GeometryBlock* b, unsigned g, unsigned s) { return guard([&] { return unsigned(ref(b).read(g, s).size()); }); }
API IntArr* GeometryBlock_elementBlockIds(GeometryBlock* b, unsigned g, unsigned s) { return guard([&] { return new IntArr(ref(b).read(g, s)); }); }
API unsigned GeometryBlock_setElementBlocks(GeometryBlock* b, unsigned g, IntArr* ids, IntArr* parts) { return setGeometry(b, g, ids, nullptr, parts); }
API unsigned GeometryBlock_addElementBlock(GeometryBlock* b, unsigned g, int id, int part) { return addGeometry(b, g, id, nullptr, part); }
API unsigned GeometryBlock_setElementBlocksForState(GeometryBlock* b, unsigned g, IntArr* ids, int stateId, IntArr* parts) {
  return setGeometry(b, g, ids, &stateId, parts);
}
API unsigned GeometryBlock_addElementBlockForState(GeometryBlock* b, unsigned g, int id, int stateId, int part) {
  return addGeometry(b, g, id, &stateId, part);
}
API unsigned GeometryBlock_GeometryCountPerState_get(GeometryBlock* b) { return guard([&] { return ref(b).count; }); }
API unsigned GeometryBlock_StateCount_get(GeometryBlock* b) { return guard([&] { return unsigned(ref(b).lists.states.size()); }); }

// ---- GeometryInfoBlock: for each geometry, the ids and names of its parts or element blocks.
struct GeometryInfoBlock : Block {
  static constexpr BlockType kind = GEOMETRYINFO;
  std::vector<std::vector<std::pair<int, std::string>>> parts;
  GeometryInfoBlock(unsigned n = 0) : Block(1, kind), parts(n) {}
  bool valid() const override {
    for (auto& p : parts) if (!p.empty()) return true;
    return false;
  }
  Block* clone() const override { return new GeometryInfoBlock(*this); }
  void io(Archive& a) override { a(parts); }
};
BLOCK_ENTRIES(GeometryInfoBlock)
API GeometryInfoBlock* new_GeometryInfoBlock(unsigned n) { return new GeometryInfoBlock(n); }
API unsigned GeometryInfoBlock_partCount(GeometryInfoBlock* b, unsigned g) { return guard([&] { return unsigned(at(ref(b).parts, g).size()); }); }
API int GeometryInfoBlock_partId(GeometryInfoBlock* b, unsigned g, unsigned i) { return guard([&] { return at(at(ref(b).parts, g), i).first; }); }
API Str* GeometryInfoBlock_partName(GeometryInfoBlock* b, unsigned g, unsigned i) {
  return guard([&] { return newStr(at(at(ref(b).parts, g), i).second); });
}
API void GeometryInfoBlock_addPartInfo(GeometryInfoBlock* b, unsigned g, int id, Str* name) {
  guard([&] { at(ref(b).parts, g).push_back({id, str(name, "name")}); });
}
API unsigned GeometryInfoBlock_GeometryCountPerState_get(GeometryInfoBlock* b) { return guard([&] { return unsigned(ref(b).parts.size()); }); }

// ---- Results: lists of values-block ids per state (ResultBlock, TransformationResultBlock).
struct ResultLists : Block {
  std::string name;
  int resultId = 0;
  StateLists<IntArr> lists;
  using Block::Block;
  bool hasValues() const {
    bool any = !lists.fixed.empty();
    for (auto& s : lists.states) any |= !s.second.empty();
    return any;
  }
  bool set(IntArr* ids, const int* stateId) {
    (stateId ? lists.forState(*stateId) : lists.fixed) = ref(ids, "resultValuesBlockIds");
    return true;
  }
  bool add(int id, const int* stateId) {
    (stateId ? lists.forState(*stateId) : lists.fixed).push_back(id);
    return true;
  }
};

enum { UNKNOWN_TYPE = -1, DISPLACEMENT = 2, UNKNOWN_MAPPING = -1, NODE_MAPPING = 0, STRAINTYPE_NONE = -1 };
struct ResultBlock : ResultLists {
  static constexpr BlockType kind = RESULT;
  int resultType, mapping, strain = STRAINTYPE_NONE;
  unsigned relative = 0;
  float scale = 1;
  std::string unit;
  std::vector<std::pair<std::string, std::string>> attributes;
  ResultBlock(int id = 0, int type = UNKNOWN_TYPE, int mapping = UNKNOWN_MAPPING) : ResultLists(id, kind), resultType(type), mapping(mapping) {}
  bool valid() const override {
    return resultType != UNKNOWN_TYPE && mapping != UNKNOWN_MAPPING && hasValues() && (resultType != DISPLACEMENT || mapping == NODE_MAPPING);
  }
  Block* clone() const override { return new ResultBlock(*this); }
  void io(Archive& a) override { a(name, resultId, lists, resultType, mapping, strain, relative, scale, unit, attributes); }
};
BLOCK_ENTRIES(ResultBlock)
VALIDITY_ENTRY(ResultBlock)
API ResultBlock* new_ResultBlock(int id, int type, int mapping) { return new ResultBlock(id, type, mapping); }
API IntArr* ResultBlock_resultValuesBlocks(ResultBlock* b, unsigned s) { return guard([&] { return new IntArr(ref(b).lists.byIndex(s)); }); }
API unsigned ResultBlock_setResultValuesBlocks__SWIG_0(ResultBlock* b, IntArr* ids, int stateId) { return guard([&] { return ref(b).set(ids, &stateId); }); }
API unsigned ResultBlock_setResultValuesBlocks__SWIG_1(ResultBlock* b, IntArr* ids) { return guard([&] { return ref(b).set(ids, nullptr); }); }
API unsigned ResultBlock_addResultValuesBlock__SWIG_0(ResultBlock* b, int id, int stateId) { return guard([&] { return ref(b).add(id, &stateId); }); }
API unsigned ResultBlock_addResultValuesBlock__SWIG_1(ResultBlock* b, int id) { return guard([&] { return ref(b).add(id, nullptr); }); }
API void ResultBlock_setDefaultDisplacementScaleFactor(ResultBlock* b, float v) { guard([&] { ref(b).scale = v; }); }
API float ResultBlock_defaultDisplacementScaleFactor(ResultBlock* b) { return guard([&] { return ref(b).scale; }); }
API int ResultBlock_strainType(ResultBlock* b) { return guard([&] { return ref(b).strain; }); }
API void ResultBlock_setStrainType(ResultBlock* b, int v) { guard([&] { ref(b).strain = v; }); }
API Str* ResultBlock_unit(ResultBlock* b) { return guard([&] { return newStr(ref(b).unit); }); }
API void ResultBlock_setUnit(ResultBlock* b, Str* v) { guard([&] { ref(b).unit = str(v, "unit"); }); }
API void ResultBlock_addAttribute(ResultBlock* b, Str* name, Str* value) {
  guard([&] {
    const std::string &n = str(name, "attributeName"), &v = str(value, "attributeValue");
    for (auto& kv : ref(b).attributes) if (kv.first == n) return void(kv.second = v);
    b->attributes.push_back({n, v});
  });
}
API Str* ResultBlock_attribute(ResultBlock* b, Str* name) {
  return guard([&] {
    for (auto& kv : ref(b).attributes) if (kv.first == str(name, "attributeName")) return newStr(kv.second);
    return newStr("");
  });
}
API StrArr* ResultBlock_attributeNames(ResultBlock* b) {
  return guard([&] {
    auto* names = new StrArr;
    for (auto& kv : ref(b).attributes) names->push_back(kv.first);
    return names;
  });
}
API unsigned ResultBlock_stateIndex(ResultBlock* b, int id) { return guard([&] { return ref(b).lists.indexOf(id); }); }
API int ResultBlock_stateId(ResultBlock* b, unsigned i) { return guard([&] { return at(ref(b).lists.states, i).first; }); }
API void ResultBlock_Name_set(ResultBlock* b, Str* v) { guard([&] { ref(b).name = str(v, "name"); }); }
API Str* ResultBlock_Name_get(ResultBlock* b) { return guard([&] { return newStr(ref(b).name); }); }
API void ResultBlock_ResultId_set(ResultBlock* b, int v) { guard([&] { ref(b).resultId = v; }); }
API int ResultBlock_ResultId_get(ResultBlock* b) { return guard([&] { return ref(b).resultId; }); }
API void ResultBlock_RelativeDisplacementResults_set(ResultBlock* b, unsigned v) { guard([&] { ref(b).relative = v; }); }
API unsigned ResultBlock_RelativeDisplacementResults_get(ResultBlock* b) { return guard([&] { return ref(b).relative; }); }
API int ResultBlock_Type_get(ResultBlock* b) { return guard([&] { return ref(b).resultType; }); }
API int ResultBlock_Mapping_get(ResultBlock* b) { return guard([&] { return ref(b).mapping; }); }
API unsigned ResultBlock_StateCount_get(ResultBlock* b) { return guard([&] { return unsigned(ref(b).lists.states.size()); }); }

struct TransformationResultBlock : ResultLists {
  static constexpr BlockType kind = TRANSFORMATIONRESULT;
  TransformationResultBlock(int id = 0) : ResultLists(id, kind) {}
  bool valid() const override { return hasValues(); }
  Block* clone() const override { return new TransformationResultBlock(*this); }
  void io(Archive& a) override { a(name, resultId, lists); }
};
BLOCK_ENTRIES(TransformationResultBlock)
VALIDITY_ENTRY(TransformationResultBlock)
using TRB = TransformationResultBlock;
API TRB* new_TransformationResultBlock(int id) { return new TRB(id); }
API IntArr* TransformationResultBlock_transformationResultValuesBlocks(TRB* b, unsigned s) { return guard([&] { return new IntArr(ref(b).lists.byIndex(s)); }); }
API int TransformationResultBlock_transformationResultValuesBlockCount(TRB* b, unsigned s) { return guard([&] { return int(ref(b).lists.byIndex(s).size()); }); }
API unsigned TransformationResultBlock_addTransformationResultValuesBlock__SWIG_0(TRB* b, int id, int stateId) { return guard([&] { return ref(b).add(id, &stateId); }); }
API unsigned TransformationResultBlock_addTransformationResultValuesBlock__SWIG_1(TRB* b, int id) { return guard([&] { return ref(b).add(id, nullptr); }); }
API unsigned TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_0(TRB* b, IntArr* ids, int stateId) { return guard([&] { return ref(b).set(ids, &stateId); }); }
API unsigned TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_1(TRB* b, IntArr* ids) { return guard([&] { return ref(b).set(ids, nullptr); }); }
API unsigned TransformationResultBlock_stateIndex(TRB* b, int id) { return guard([&] { return ref(b).lists.indexOf(id); }); }
API int TransformationResultBlock_stateId(TRB* b, unsigned i) { return guard([&] { return at(ref(b).lists.states, i).first; }); }
API void TransformationResultBlock_Name_set(TRB* b, Str* v) { guard([&] { ref(b).name = str(v, "name"); }); }
API Str* TransformationResultBlock_Name_get(TRB* b) { return guard([&] { return newStr(ref(b).name); }); }
API void TransformationResultBlock_ResultId_set(TRB* b, int v) { guard([&] { ref(b).resultId = v; }); }
API int TransformationResultBlock_ResultId_get(TRB* b) { return guard([&] { return ref(b).resultId; }); }
API unsigned TransformationResultBlock_StateCount_get(TRB* b) { return guard([&] { return unsigned(ref(b).lists.states.size()); }); }

// ---- ResultValuesBlock: items of Dimension values each, mapped to a node or element block.
struct ResultValuesBlock : Block {
  static constexpr BlockType kind = RESULTVALUES;
  int dimension, mapId = -1, mapType = ILLEGAL;
  unsigned withIds;
  FloatArr values;
  IntArr ids;
  ResultValuesBlock(int id = 0, int dimension = 1, bool withIds = false) : Block(id, kind), dimension(dimension), withIds(withIds) {}
  bool set(const FloatArr& v, const IntArr* newIds) {
    if (!wholeItems(v.size(), dimension, newIds, withIds)) return false;
    values = v;
    ids = newIds ? *newIds : IntArr();
    return true;
  }
  bool add(std::initializer_list<float> v, const int* id) {
    if (int(v.size()) != dimension || (id != nullptr) != bool(withIds)) return false;
    values.insert(values.end(), v);
    if (id) ids.push_back(*id);
    return true;
  }
  bool valid() const override { return mapType != ILLEGAL && !values.empty(); }
  Block* clone() const override { return new ResultValuesBlock(*this); }
  void io(Archive& a) override { a(dimension, mapId, mapType, withIds, values, ids); }
};
BLOCK_ENTRIES(ResultValuesBlock)
VALIDITY_ENTRY(ResultValuesBlock)
using RVB = ResultValuesBlock;
API RVB* new_ResultValuesBlock(int id, int dimension, unsigned withIds) { return new RVB(id, dimension, withIds); }
API int ResultValuesBlock_mapToBlockId(RVB* b) { return guard([&] { return ref(b).mapId; }); }
API unsigned ResultValuesBlock_setMapToBlockId(RVB* b, int id, int type) {
  return guard([&] {
    if (type != NODES && type != ELEMENTS) return false;
    ref(b).mapId = id, b->mapType = type;
    return true;
  });
}
API IntArr* ResultValuesBlock_mapToItemIds(RVB* b) { return guard([&] { return new IntArr(ref(b).ids); }); }
API FloatArr* ResultValuesBlock_resultValues(RVB* b) { return guard([&] { return new FloatArr(ref(b).values); }); }
API unsigned ResultValuesBlock_setResultValues__SWIG_0(RVB* b, FloatArr* v, IntArr* ids) {
  return guard([&] { return ref(b).set(ref(v, "resultValues"), &ref(ids, "mapToItemIds")); });
}
API unsigned ResultValuesBlock_setResultValues__SWIG_1(RVB* b, FloatArr* v) { return guard([&] { return ref(b).set(ref(v, "resultValues"), nullptr); }); }
API unsigned ResultValuesBlock_allocateResultValues(RVB* b, int n) {
  return guard([&] {
    if (n < 0) return false;
    ref(b).values.reserve(size_t(n) * b->dimension);
    return true;
  });
}
API unsigned ResultValuesBlock_addResultValue1d__SWIG_0(RVB* b, float v, int id) { return guard([&] { return ref(b).add({v}, &id); }); }
API unsigned ResultValuesBlock_addResultValue1d__SWIG_1(RVB* b, float v) { return guard([&] { return ref(b).add({v}, nullptr); }); }
API unsigned ResultValuesBlock_addResultValue3d__SWIG_0(RVB* b, float x, float y, float z, int id) { return guard([&] { return ref(b).add({x, y, z}, &id); }); }
API unsigned ResultValuesBlock_addResultValue3d__SWIG_1(RVB* b, float x, float y, float z) { return guard([&] { return ref(b).add({x, y, z}, nullptr); }); }
API int ResultValuesBlock_HasMapToItemIds_get(RVB* b) { return guard([&] { return int(ref(b).withIds); }); }
API int ResultValuesBlock_Dimension_get(RVB* b) { return guard([&] { return ref(b).dimension; }); }

// ---- TransformationResultValuesBlock: the 4x4 matrix that moves one element block.
struct TransformationResultValuesBlock : Block {
  static constexpr BlockType kind = TRANSFORMATIONRESULTVALUES;
  int mapId = -1;
  unsigned mapType = ILLEGAL;
  Mat4d matrix;
  TransformationResultValuesBlock(int id = 0) : Block(id, kind) {}
  bool valid() const override { return mapType == ELEMENTS; }
  Block* clone() const override { return new TransformationResultValuesBlock(*this); }
  void io(Archive& a) override { a(mapId, mapType, matrix); }
};
BLOCK_ENTRIES(TransformationResultValuesBlock)
VALIDITY_ENTRY(TransformationResultValuesBlock)
using TRVB = TransformationResultValuesBlock;
API TRVB* new_TransformationResultValuesBlock(int id) { return new TRVB(id); }
API int TransformationResultValuesBlock_mapToBlockId(TRVB* b, unsigned* type) {
  return guard([&] {
    ref(type, "blockType") = ref(b).mapType;
    return b->mapId;
  });
}
API unsigned TransformationResultValuesBlock_setMapToBlockId(TRVB* b, int id, int type) {
  return guard([&] {
    if (type != ELEMENTS) return false;
    ref(b).mapId = id, b->mapType = type;
    return true;
  });
}
API void TransformationResultValuesBlock_Matrix_set(TRVB* b, Mat4d* m) { guard([&] { ref(b).matrix = ref(m, "matrix"); }); }
API Mat4d* TransformationResultValuesBlock_Matrix_get(TRVB* b) { return guard([&] { return new Mat4d(ref(b).matrix); }); }

// ---- Sets: groups of items (ids or indices, each with an optional sub-index) of one block.
struct SetItemGroup : RefCounted {
  int blockType = ILLEGAL, blockId = -1;
  IntArr items, subIndices;  // -1: no sub-index
  void add(const IntArr& more) {
    items.insert(items.end(), more.begin(), more.end());
    subIndices.resize(items.size(), -1);
  }
  void io(Archive& a) { a(blockType, blockId, items, subIndices); }
};
API RefCounted* SetItemGroup_SWIGUpcast(SetItemGroup* p) { return p; }
API SetItemGroup* new_SetItemGroup() { return new SetItemGroup; }
API void delete_SetItemGroup(SetItemGroup* p) { release(p); }
API int SetItemGroup_itemIdOrIndex(SetItemGroup* g, unsigned i) { return guard([&] { return at(ref(g).items, i); }); }
API int SetItemGroup_itemSubIndex(SetItemGroup* g, unsigned i) { return guard([&] { return at(ref(g).subIndices, i); }); }
API void SetItemGroup_setItems__SWIG_0(SetItemGroup* g, IntArr* items, IntArr* subs) {
  guard([&] {
    if (ref(items, "itemIdOrIndices").size() != ref(subs, "subItemIndices").size()) throw ArgError{ArgError::ARGUMENT, "subItemIndices"};
    ref(g).items = *items, g->subIndices = *subs;
  });
}
API void SetItemGroup_setItems__SWIG_1(SetItemGroup* g, IntArr* items) {
  guard([&] { ref(g).items.clear(), g->subIndices.clear(), g->add(ref(items, "itemIdOrIndices")); });
}
API void SetItemGroup_addItems(SetItemGroup* g, IntArr* items) { guard([&] { ref(g).add(ref(items, "itemIdOrIndices")); }); }
API void SetItemGroup_addItem(SetItemGroup* g, int item) { guard([&] { ref(g).add({item}); }); }
API void SetItemGroup_BlockType_set(SetItemGroup* g, int v) { guard([&] { ref(g).blockType = v; }); }
API int SetItemGroup_BlockType_get(SetItemGroup* g) { return guard([&] { return ref(g).blockType; }); }
API void SetItemGroup_BlockId_set(SetItemGroup* g, int v) { guard([&] { ref(g).blockId = v; }); }
API int SetItemGroup_BlockId_get(SetItemGroup* g) { return guard([&] { return ref(g).blockId; }); }
API unsigned SetItemGroup_ItemCount_get(SetItemGroup* g) { return guard([&] { return unsigned(ref(g).items.size()); }); }

enum { NODE_ITEM = 4, UNKNOWN_ITEM_TYPE = 5 };
struct SetBlock : Block {
  static constexpr BlockType kind = SET;
  unsigned byIds;
  int itemType = UNKNOWN_ITEM_TYPE, setId = 0;
  std::string name;
  std::vector<SetItemGroup*> groups;  // each kept with a reference
  SetBlock(int id = 0, bool byIds = false) : Block(id, kind), byIds(byIds) {}
  SetBlock(const SetBlock& o) : Block(o), byIds(o.byIds), itemType(o.itemType), setId(o.setId), name(o.name) {
    for (auto* g : o.groups) groups.push_back(new SetItemGroup(*g));
  }
  ~SetBlock() { for (auto* g : groups) release(g); }
  SetItemGroup& group(int blockId) {
    for (auto* g : groups) if (g->blockId == blockId) return *g;
    groups.push_back(new SetItemGroup);
    groups.back()->blockId = blockId, groups.back()->blockType = itemType == NODE_ITEM ? NODES : ELEMENTS;
    return *groups.back();
  }
  unsigned total() const {
    size_t n = 0;
    for (auto* g : groups) n += g->items.size();
    return unsigned(n);
  }
  bool valid() const override { return itemType != UNKNOWN_ITEM_TYPE && total() > 0; }
  Block* clone() const override { return new SetBlock(*this); }
  void io(Archive& a) override {
    a(byIds, itemType, setId, name);
    uint32_t n = a.count(groups.size());
    for (uint32_t i = 0; i < n && a.ok; i++) {
      if (a.reading) groups.push_back(new SetItemGroup);
      groups[i]->io(a);
    }
  }
};
BLOCK_ENTRIES(SetBlock)
API SetBlock* new_SetBlock(int id, unsigned byIds) { return new SetBlock(id, byIds); }
API SetItemGroup* SetBlock_itemGroup(SetBlock* b, unsigned i) {
  return guard([&]() -> SetItemGroup* { return i < ref(b).groups.size() ? b->groups[i] : nullptr; });
}
API unsigned SetBlock_addItemGroup(SetBlock* b, SetItemGroup* g) {
  return guard([&] {
    if (!g) return false;
    ref(b).groups.push_back(g);
    addRef(g);
    return true;
  });
}
API void SetBlock_addItem(SetBlock* b, int item, int groupId) { guard([&] { ref(b).group(groupId).add({item}); }); }
API void SetBlock_addItems(SetBlock* b, const int* items, unsigned n, int groupId) {
  guard([&] { ref(b).group(groupId).add(IntArr(items, items + (items ? n : 0))); });
}
API void SetBlock_SetItemType_set(SetBlock* b, int v) { guard([&] { ref(b).itemType = v; }); }
API int SetBlock_SetItemType_get(SetBlock* b) { return guard([&] { return ref(b).itemType; }); }
API void SetBlock_SetId_set(SetBlock* b, int v) { guard([&] { ref(b).setId = v; }); }
API int SetBlock_SetId_get(SetBlock* b) { return guard([&] { return ref(b).setId; }); }
API void SetBlock_SetName_set(SetBlock* b, Str* v) { guard([&] { ref(b).name = str(v, "name"); }); }
API Str* SetBlock_SetName_get(SetBlock* b) { return guard([&] { return newStr(ref(b).name); }); }
API unsigned SetBlock_TotalItemCount_get(SetBlock* b) { return guard([&] { return ref(b).total(); }); }
API unsigned SetBlock_ItemGroupCount_get(SetBlock* b) { return guard([&] { return unsigned(ref(b).groups.size()); }); }
API unsigned SetBlock_ItemsReferencedById_get(SetBlock* b) { return guard([&] { return ref(b).byIds; }); }
