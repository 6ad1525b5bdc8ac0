// Stand-in for the native VTFx library: the component, the exception callbacks, the reference
// counting and the plain kinds (text, arrays, vectors, matrices, images, property sets).
#include "file.h"

typedef void (*ExceptionCallback)(const char* message, const char* paramName);
static ExceptionCallback callbacks[3];

API void SWIGRegisterExceptionArgumentCallbacks_vtfx(ExceptionCallback argument, ExceptionCallback argumentNull,
                                                     ExceptionCallback argumentOutOfRange) {
  callbacks[ArgError::ARGUMENT] = argument;
  callbacks[ArgError::NULL_ARGUMENT] = argumentNull;
  callbacks[ArgError::OUT_OF_RANGE] = argumentOutOfRange;
}

void raise(const ArgError& e) {
  static const char* messages[] = {"Invalid argument", "Null argument", "Index out of range"};
  if (callbacks[e.kind]) callbacks[e.kind](messages[e.kind], e.what);
}

// The component. The stand-in's version is major * 10000 + minor * 100 + patch.
enum { VERSION_MAJOR = 1, VERSION_MINOR = 0, VERSION_PATCH = 0 };
struct Instance {};
struct VTFxComponent {};
static std::atomic<bool> initialized{false};

API unsigned VTFxComponent_isInitialized() { return initialized; }
API unsigned VTFxComponent_initialize(Instance* instance) {
  return guard([&] { ref(instance, "instance"); return initialized = true; });
}
API unsigned VTFxComponent_isEvaluationVersion() { return 1; }  // no licensed build
API unsigned VTFxComponent_version() { return VERSION_MAJOR * 10000 + VERSION_MINOR * 100 + VERSION_PATCH; }
API Str* VTFxComponent_versionString() {
  return newStr(std::to_string(VERSION_MAJOR) + "." + std::to_string(VERSION_MINOR) + "." + std::to_string(VERSION_PATCH));
}
API void delete_VTFxComponent(VTFxComponent* p) { delete p; }
API Instance* new_Instance() { return new Instance; }
API void delete_Instance(Instance* p) { delete p; }

API void delete_RefCountedObject(RefCounted* p) { release(p); }
API void RefCountedObject_addRef(RefCounted* p) { guard([&] { addRef(&ref(p)); }); }

API Str* new_Str(const char* text) { return newStr(text ? text : ""); }
API void delete_Str(Str* p) { delete p; }
API const char* Str_toString(Str* p) { return guard([&] { return ref(p).s.c_str(); }); }

#define ARRAY(Name, Item, In, Out)                                                                        \
  API Name* new_##Name() { return new Name; }                                                             \
  API void delete_##Name(Name* p) { delete p; }                                                           \
  API unsigned Name##_size(Name* p) { return guard([&] { return unsigned(ref(p).size()); }); }           \
  API void Name##_push_back(Name* p, Item item) { guard([&] { ref(p).push_back(In); }); }                 \
  API auto Name##_get(Name* p, unsigned i) { return guard([&] { auto& x = at(ref(p), i); return Out; }); }
ARRAY(IntArr, int, item, x)
ARRAY(UIntArr, unsigned, item, x)
ARRAY(FloatArr, float, item, x)
ARRAY(ElementTypeArr, int, item, x)
ARRAY(StrArr, Str*, str(item), newStr(x))
ARRAY(Vec3fArr, Vec3f*, ref(item, "item"), new Vec3f(x))

API Vec3f* new_Vec3f(float x, float y, float z) { return new Vec3f{x, y, z}; }
API void delete_Vec3f(Vec3f* p) { delete p; }
API float Vec3f_x(Vec3f* p) { return guard([&] { return ref(p).x; }); }
API float Vec3f_y(Vec3f* p) { return guard([&] { return ref(p).y; }); }
API float Vec3f_z(Vec3f* p) { return guard([&] { return ref(p).z; }); }

static double& cell(Mat4d* p, unsigned row, unsigned col) {
  if (row > 3 || col > 3) throw ArgError{ArgError::OUT_OF_RANGE, row > 3 ? "row" : "col"};
  return ref(p).m[row * 4 + col];
}
API Mat4d* new_Mat4d() { return new Mat4d; }
API void delete_Mat4d(Mat4d* p) { delete p; }
API double Mat4d_rowCol(Mat4d* p, unsigned row, unsigned col) { return guard([&] { return cell(p, row, col); }); }
API void Mat4d_setRowCol(Mat4d* p, unsigned row, unsigned col, double v) { guard([&] { cell(p, row, col) = v; }); }

API RefCounted* Image_SWIGUpcast(Image* p) { return p; }
API Image* new_Image(unsigned width, unsigned height) { return new Image(width, height); }
API void delete_Image(Image* p) { release(p); }
API unsigned Image_width(Image* p) { return guard([&] { return ref(p).width; }); }
API unsigned Image_height(Image* p) { return guard([&] { return ref(p).height; }); }

API RefCounted* PropertySet_SWIGUpcast(PropertySet* p) { return p; }
API PropertySet* new_PropertySet(Str* classType) { return guard([&] { return new PropertySet(str(classType, "classType")); }); }
API void delete_PropertySet(PropertySet* p) { release(p); }
API Str* PropertySet_classType(PropertySet* p) { return guard([&] { return newStr(ref(p).classType); }); }
API void PropertySet_setValue(PropertySet* p, Str* key, Str* value) {
  guard([&] { ref(p).set(str(key, "key"), str(value, "value")); });
}
API Str* PropertySet_value(PropertySet* p, Str* key) {
  return guard([&] {
    for (auto& kv : ref(p).values) if (kv.first == str(key, "key")) return newStr(kv.second);
    return newStr("");
  });
}

API RefCounted* PropertySetCollection_SWIGUpcast(PropertySetCollection* p) { return p; }
API PropertySetCollection* new_PropertySetCollection() { return new PropertySetCollection; }
API void delete_PropertySetCollection(PropertySetCollection* p) { release(p); }
API unsigned PropertySetCollection_count(PropertySetCollection* p) { return guard([&] { return unsigned(ref(p).sets.size()); }); }
API void PropertySetCollection_addPropertySet(PropertySetCollection* p, PropertySet* s) {
  guard([&] { ref(p).sets.push_back(&ref(s, "propertySet")); addRef(s); });
}
API PropertySet* PropertySetCollection_propertySet(PropertySetCollection* p, unsigned i) {
  return guard([&] { auto& sets = ref(p).sets; return i < sets.size() ? sets[i] : nullptr; });
}
