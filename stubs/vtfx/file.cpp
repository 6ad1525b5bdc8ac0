// Stand-in for the native VTFx library: files, databases and cases, kept in a file format of the
// stand-in's own. A file is the signature, then the settings (never the password), the databases
// with their blocks, the cases and the user text files, all as plain little-endian binary: no
// compression, no signing and no encryption.
#include "file.h"
#include <cstring>

static const char SIGNATURE[] = "VTFx stand-in file 1\n";

Case::~Case() {
  release(snapshot);
  for (auto& im : images) release(im.second);
  release(properties);
}

void Case::io(Archive& a) {
  a(id, databaseId, name, description, derivedResultsDisabled);
  unsigned hasSnapshot = snapshot != nullptr;
  a(hasSnapshot);
  if (a.reading && hasSnapshot) snapshot = new Image;
  if (hasSnapshot) snapshot->io(a);
  uint32_t n = a.count(images.size());
  for (uint32_t i = 0; i < n && a.ok; i++) {
    if (a.reading) images.push_back({"", new Image});
    a(images[i].first);
    images[i].second->io(a);
  }
  auto& sets = properties->sets;
  n = a.count(sets.size());
  for (uint32_t i = 0; i < n && a.ok; i++) {
    if (a.reading) sets.push_back(new PropertySet);
    sets[i]->io(a);
  }
}

bool Database::write(const Block* b) {
  if (!b || !file || file->mode != File::WRITING || !b->valid()) return false;
  blocks.push_back(b->clone());
  return true;
}

void Database::io(Archive& a) {
  a(name, description, id, simulation, solution);
  uint32_t n = a.count(blocks.size());
  for (uint32_t i = 0; i < n && a.ok; i++) {
    int type = a.reading ? 0 : blocks[i]->type;
    a(type);
    if (a.reading) {
      Block* b = type >= 0 && type < ILLEGAL && blockMakers[type] ? blockMakers[type]() : nullptr;
      if (!b) { a.ok = false; return; }
      blocks.push_back(b);
    }
    a(blocks[i]->id);
    blocks[i]->io(a);
  }
}

void File::clear() {
  for (auto* d : databases) d->file = nullptr, release(d);
  for (auto* c : cases) release(c);
  databases.clear(), cases.clear(), texts.clear();
}

static bool hasSignature(FILE* f) {
  char sig[sizeof SIGNATURE - 1];
  return fread(sig, 1, sizeof sig, f) == sizeof sig && memcmp(sig, SIGNATURE, sizeof sig) == 0;
}

bool File::load(const std::string& name) {
  FILE* f = fopen(name.c_str(), "rb");
  if (!f) return false;
  if (!hasSignature(f)) return fclose(f), false;
  clear();
  Archive a{f, true};
  settings = FileSettings();
  settings.io(a);
  uint32_t n = a.count(0);
  for (uint32_t i = 0; i < n && a.ok; i++) databases.push_back(new Database(this, "", 0)), databases[i]->io(a);
  n = a.count(0);
  for (uint32_t i = 0; i < n && a.ok; i++) cases.push_back(new Case("", 0, 0)), cases[i]->io(a);
  a(texts);
  fclose(f);
  if (!a.ok) return clear(), false;
  path = name;
  return true;
}

bool File::save() {
  FILE* f = fopen(path.c_str(), "wb");
  if (!f) return false;
  Archive a{f, false};
  a.raw((void*)SIGNATURE, sizeof SIGNATURE - 1);
  settings.io(a);
  a.count(databases.size());
  for (auto* d : databases) d->io(a);
  a.count(cases.size());
  for (auto* c : cases) c->io(a);
  a(texts);
  return fclose(f) == 0 && a.ok;
}

template <class T>
static int unusedId(const std::vector<T*>& items) {
  int id = 1;
  for (auto* x : items) if (x->id >= id) id = x->id + 1;
  return id;
}

template <class T>
static T* item(const std::vector<T*>& items, unsigned i) { return i < items.size() ? items[i] : nullptr; }

API RefCounted* File_SWIGUpcast(File* p) { return p; }
API File* new_File() { return new File; }
API void delete_File(File* p) { release(p); }
API unsigned File_open(File* f, Str* name) {
  return guard([&] {
    if (!ref(f).load(str(name, "filename"))) return false;
    f->mode = File::READING;
    return true;
  });
}
API unsigned File_create(File* f, Str* name, FileSettings* settings) {
  return guard([&] {
    ref(f).path = str(name, "filename");
    f->settings = ref(settings, "fileSettings");
    f->clear();
    f->mode = f->save() ? File::WRITING : File::CLOSED;
    return f->mode == File::WRITING;
  });
}
API unsigned File_openForAppend(File* f, Str* name) {
  return guard([&] {
    if (!ref(f).load(str(name, "filename"))) return false;
    f->mode = File::WRITING;
    return true;
  });
}
API unsigned File_close(File* f) {
  return guard([&] {
    if (ref(f).mode == File::CLOSED) return false;
    bool ok = f->mode == File::READING || f->save();
    f->mode = File::CLOSED;
    return ok;
  });
}
API unsigned File_DatabaseCount_get(File* f) { return guard([&] { return unsigned(ref(f).databases.size()); }); }
API unsigned File_FileCaseCount_get(File* f) { return guard([&] { return unsigned(ref(f).cases.size()); }); }
API unsigned File_UserTextFileCount_get(File* f) { return guard([&] { return unsigned(ref(f).texts.size()); }); }
API Str* File_userTextFileName(File* f, unsigned i) { return guard([&] { return newStr(at(ref(f).texts, i).first); }); }
API Str* File_userTextFileContent(File* f, unsigned i) { return guard([&] { return newStr(at(ref(f).texts, i).second); }); }
API unsigned File_addUserTextFile(File* f, Str* name, Str* content) {
  return guard([&] {
    if (ref(f).mode != File::WRITING) return false;
    f->texts.push_back({str(name, "filename"), str(content, "content")});
    return true;
  });
}
API int File_unusedDatabaseId(File* f) { return guard([&] { return unusedId(ref(f).databases); }); }
API int File_unusedFileCaseId(File* f) { return guard([&] { return unusedId(ref(f).cases); }); }
API Database* File_database(File* f, unsigned i) { return guard([&] { return item(ref(f).databases, i); }); }
API Case* File_fileCase(File* f, unsigned i) { return guard([&] { return item(ref(f).cases, i); }); }
API FileSettings* File_settings(File* f) { return guard([&] { return &ref(f).settings; }); }
API unsigned File_isVTFxFile(Str* name) {
  return guard([&] {
    FILE* f = fopen(str(name, "filename").c_str(), "rb");
    bool is = f && hasSignature(f);
    if (f) fclose(f);
    return is;
  });
}

API FileSettings* new_FileSettings() { return new FileSettings; }
API void delete_FileSettings(FileSettings* p) { delete p; }
API void FileSettings_Binary_set(FileSettings* p, unsigned v) { guard([&] { ref(p).binary = v; }); }
API unsigned FileSettings_Binary_get(FileSettings* p) { return guard([&] { return ref(p).binary; }); }
API void FileSettings_CreateDigitalSignature_set(FileSettings* p, unsigned v) { guard([&] { ref(p).signature = v; }); }
API unsigned FileSettings_CreateDigitalSignature_get(FileSettings* p) { return guard([&] { return ref(p).signature; }); }
API void FileSettings_CompressionLevel_set(FileSettings* p, int v) { guard([&] { ref(p).compression = v; }); }
API int FileSettings_CompressionLevel_get(FileSettings* p) { return guard([&] { return ref(p).compression; }); }
API void FileSettings_VendorName_set(FileSettings* p, Str* v) { guard([&] { ref(p).vendor.s = str(v); }); }
API Str* FileSettings_VendorName_get(FileSettings* p) { return guard([&] { return &ref(p).vendor; }); }
API void FileSettings_ApplicationName_set(FileSettings* p, Str* v) { guard([&] { ref(p).application.s = str(v); }); }
API Str* FileSettings_ApplicationName_get(FileSettings* p) { return guard([&] { return &ref(p).application; }); }
API void FileSettings_Password_set(FileSettings* p, Str* v) { guard([&] { ref(p).password.s = str(v); }); }
API Str* FileSettings_Password_get(FileSettings* p) { return guard([&] { return &ref(p).password; }); }

static Database* newDatabase(File* f, Str* name, int id, int simulation, int solution, Str* description) {
  return guard([&] {
    Database* d = new Database(&ref(f, "file"), str(name, "databaseName"), id);
    d->simulation = simulation, d->solution = solution;
    if (description) d->description = description->s;
    f->databases.push_back(d);
    addRef(d);
    return d;
  });
}
API RefCounted* Database_SWIGUpcast(Database* p) { return p; }
API Database* new_Database__SWIG_0(File* f, Str* name, int id, int simulation, int solution, Str* description) {
  return newDatabase(f, name, id, simulation, solution, description);
}
API Database* new_Database__SWIG_1(File* f, Str* name, int id, int simulation, int solution) {
  return newDatabase(f, name, id, simulation, solution, nullptr);
}
API Database* new_Database__SWIG_2(File* f, Str* name, int id, int simulation) { return newDatabase(f, name, id, simulation, 0, nullptr); }
API Database* new_Database__SWIG_3(File* f, Str* name, int id) { return newDatabase(f, name, id, 0, 0, nullptr); }
API void delete_Database(Database* p) { release(p); }
API int Database_Id_get(Database* d) { return guard([&] { return ref(d).id; }); }
API Str* Database_Name_get(Database* d) { return guard([&] { return newStr(ref(d).name); }); }
API unsigned Database_writeBlock(Database* d, Block* b) { return guard([&] { return ref(d).write(b); }); }
API unsigned Database_blockCount(Database* d, int type) {
  return guard([&] {
    unsigned n = 0;
    for (auto* b : ref(d).blocks) n += b->type == type;
    return n;
  });
}
API Block* Database_blockByIndex(Database* d, int type, unsigned i) {
  return guard([&]() -> Block* {
    for (auto* b : ref(d).blocks) if (b->type == type && i-- == 0) return b;
    return nullptr;
  });
}
API Block* Database_blockById(Database* d, int type, int id) {
  return guard([&]() -> Block* {
    for (auto* b : ref(d).blocks) if (b->type == type && b->id == id) return b;
    return nullptr;
  });
}

API RefCounted* Case_SWIGUpcast(Case* p) { return p; }
API Case* new_Case(File* f, Str* name, int caseId, int databaseId) {
  return guard([&] {
    Case* c = new Case(str(name, "name"), caseId, databaseId);
    ref(f, "file").cases.push_back(c);
    addRef(c);
    return c;
  });
}
API void delete_Case(Case* p) { release(p); }
API int Case_Id_get(Case* c) { return guard([&] { return ref(c).id; }); }
API void Case_Name_set(Case* c, Str* v) { guard([&] { ref(c).name = str(v); }); }
API Str* Case_Name_get(Case* c) { return guard([&] { return newStr(ref(c).name); }); }
API void Case_Description_set(Case* c, Str* v) { guard([&] { ref(c).description = str(v); }); }
API Str* Case_Description_get(Case* c) { return guard([&] { return newStr(ref(c).description); }); }
API void Case_Snapshot_set(Case* c, Image* image) {
  guard([&] {
    addRef(image);
    release(ref(c).snapshot);
    c->snapshot = image;
  });
}
API Image* Case_Snapshot_get(Case* c) { return guard([&] { return ref(c).snapshot; }); }
API unsigned Case_ImageCount_get(Case* c) { return guard([&] { return unsigned(ref(c).images.size()); }); }
API int Case_databaseId(Case* c) { return guard([&] { return ref(c).databaseId; }); }
API Str* Case_imageName(Case* c, unsigned i) { return guard([&] { return newStr(at(ref(c).images, i).first); }); }
API Image* Case_image(Case* c, unsigned i) {
  return guard([&]() -> Image* { return i < ref(c).images.size() ? c->images[i].second : nullptr; });
}
API unsigned Case_addImage(Case* c, Str* name, Image* image) {
  return guard([&] {
    ref(c).images.push_back({str(name, "imageName"), &ref(image, "image")});
    addRef(image);
    return true;
  });
}
API PropertySetCollection* Case_properties(Case* c) { return guard([&] { return ref(c).properties; }); }
API unsigned Case_setProperties(Case* c, PropertySetCollection* p) {
  return guard([&] {
    addRef(&ref(p, "propertySetCollection"));
    release(ref(c).properties);
    c->properties = p;
    return true;
  });
}
API unsigned Case_derivedResultsDisabled(Case* c) { return guard([&] { return ref(c).derivedResultsDisabled; }); }
API void Case_setDerivedResultsDisabled(Case* c, unsigned v) { guard([&] { ref(c).derivedResultsDisabled = v; }); }

API RefCounted* Block_SWIGUpcast(Block* p) { return p; }
API void delete_Block(Block* p) { release(p); }
API int Block_blockId(Block* b) { return guard([&] { return ref(b).id; }); }
API int Block_blockType(Block* b) { return guard([&] { return int(ref(b).type); }); }
API unsigned Block_checkValidity(Block* b) { return guard([&] { return ref(b).valid(); }); }
