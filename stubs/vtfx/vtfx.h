// Stand-in for the native VTFx library (the real one can't be had here): the shared kinds, the
// reference counting, the exception callbacks and the archive that saves and loads every kind.
#pragma once
#include <atomic>
#include <cstdint>
#include <cstdio>
#include <string>
#include <type_traits>
#include <utility>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))

// Raised inside the stand-in and handed to the managed side by guard() through the callbacks.
struct ArgError {
  enum Kind { ARGUMENT, NULL_ARGUMENT, OUT_OF_RANGE } kind;
  const char* what;
};
void raise(const ArgError& e);

// Runs one native entry; an ArgError becomes the pending managed exception and a zero result.
template <class F>
auto guard(F f) -> decltype(f()) {
  using R = decltype(f());
  try {
    return f();
  } catch (const ArgError& e) {
    raise(e);
    if constexpr (!std::is_void_v<R>) return R();
  }
}

template <class T>
T& ref(T* p, const char* what = "argument") {
  if (!p) throw ArgError{ArgError::NULL_ARGUMENT, what};
  return *p;
}

template <class V>
auto& at(V& v, uint64_t i) {
  if (i >= v.size()) throw ArgError{ArgError::OUT_OF_RANGE, "index"};
  return v[i];
}

struct Str { std::string s; };
struct Vec3f { float x, y, z; };
struct Mat4d { double m[16] = {1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1}; };
using IntArr = std::vector<int>;
using UIntArr = std::vector<unsigned>;
using FloatArr = std::vector<float>;
using StrArr = std::vector<std::string>;
using Vec3fArr = std::vector<Vec3f>;
using ElementTypeArr = std::vector<int>;

inline const std::string& str(const Str* p, const char* what = "text") { return ref(p, what).s; }
inline Str* newStr(const std::string& s) { return new Str{s}; }

// A new object holds the one reference of the wrapper that made it; a copy starts afresh.
struct RefCounted {
  std::atomic<int> refs{1};
  RefCounted() = default;
  RefCounted(const RefCounted&) : refs(1) {}
  RefCounted& operator=(const RefCounted&) { return *this; }
  virtual ~RefCounted() = default;
};
inline void addRef(RefCounted* o) { if (o) ++o->refs; }
inline void release(RefCounted* o) { if (o && --o->refs == 0) delete o; }

// Saves (reading == false) or loads every field handed to it, so one routine serves both ways.
struct Archive {
  FILE* f;
  bool reading;
  bool ok = true;
  void raw(void* p, size_t n) {
    if (reading) ok = ok && fread(p, 1, n, f) == n;
    else ok = ok && fwrite(p, 1, n, f) == n;
  }
  uint32_t count(size_t n) {
    uint32_t c = uint32_t(n);
    raw(&c, sizeof c);
    return ok ? c : 0;
  }
  template <class T>
  std::enable_if_t<std::is_arithmetic_v<T> || std::is_enum_v<T>> io(T& v) { raw(&v, sizeof v); }
  void io(Vec3f& v) { io(v.x), io(v.y), io(v.z); }
  void io(Mat4d& v) { for (double& d : v.m) io(d); }
  void io(std::string& s) {
    uint32_t n = count(s.size());
    if (reading) s.resize(n);
    raw(s.data(), n);
  }
  template <class T>
  auto io(T& v) -> decltype(v.io(*this)) { v.io(*this); }
  template <class A, class B>
  void io(std::pair<A, B>& p) { io(p.first), io(p.second); }
  template <class T>
  void io(std::vector<T>& v) {
    uint32_t n = count(v.size());
    if (reading) v.resize(n);
    for (T& x : v) io(x);
  }
  template <class... T>
  void operator()(T&... t) { (io(t), ...); }
};

// Per-state lists: one list fixed in time, and lists of their own for states named by id, in
// the order first given. A state without a list of its own reads the fixed one.
template <class T>
struct StateLists {
  T fixed{};
  std::vector<std::pair<int, T>> states;
  T& forState(int id) {
    for (auto& s : states) if (s.first == id) return s.second;
    states.push_back({id, T{}});
    return states.back().second;
  }
  const T& byIndex(uint32_t i) const { return i < states.size() ? states[i].second : fixed; }
  uint32_t indexOf(int id) const {
    for (size_t i = 0; i < states.size(); i++) if (states[i].first == id) return uint32_t(i);
    return UINT32_MAX;
  }
  void io(Archive& a) { a(fixed, states); }
};

enum BlockType { NODES, ELEMENTS, GEOMETRY, GEOMETRYINFO, RESULT, RESULTVALUES, TRANSFORMATIONRESULT,
                 TRANSFORMATIONRESULTVALUES, STATEINFO, SET, CROSSSECTIONS, ILLEGAL };

struct Block : RefCounted {
  int id;
  BlockType type;
  Block(int id, BlockType type) : id(id), type(type) {}
  virtual bool valid() const = 0;
  virtual Block* clone() const = 0;
  virtual void io(Archive& a) = 0;  // the kind's whole state, saved or loaded
};

// Makes an empty block of a kind, for loading it from a file; each kind registers its maker.
using BlockMaker = Block* (*)();
extern BlockMaker blockMakers[ILLEGAL];
struct RegisterBlock {
  RegisterBlock(BlockType type, BlockMaker make) { blockMakers[type] = make; }
};

// The entries that every block kind has. A kind T names its BlockType as T::kind.
#define BLOCK_ENTRIES(T)                                                                          \
  static RegisterBlock register##T(T::kind, []() -> Block* { return new T(); });                  \
  API Block* T##_SWIGUpcast(T* p) { return p; }                                                   \
  API void delete_##T(T* p) { release(p); }                                                       \
  API T* T##_castFromBaseClass(Block* b) { return guard([&] { return cast<T>(&ref(b, "baseClass")); }); }

// The checkValidity entry of the kinds whose wrapper overrides it.
#define VALIDITY_ENTRY(T) \
  API unsigned T##_checkValidity(T* p) { return guard([&] { return ref(p).valid(); }); }

// Whole items of dim values each, with ids one per item exactly where the block has ids.
inline bool wholeItems(size_t values, size_t dim, const IntArr* ids, bool withIds) {
  return dim && values % dim == 0 && (ids != nullptr) == withIds && (!ids || ids->size() == values / dim);
}

// True where no id stands twice.
bool distinct(IntArr ids);

template <class T>
T* cast(Block* b) {
  return b && b->type == T::kind ? static_cast<T*>(b) : nullptr;
}
