// Stand-in for the native VTFx library: files, their settings, databases and cases.
#pragma once
#include "vtfx.h"

struct Image : RefCounted {
  unsigned width = 0, height = 0;
  Image(unsigned w = 0, unsigned h = 0) : width(w), height(h) {}
  void io(Archive& a) { a(width, height); }
};

struct PropertySet : RefCounted {
  std::string classType;
  std::vector<std::pair<std::string, std::string>> values;
  explicit PropertySet(std::string t = "") : classType(std::move(t)) {}
  void set(const std::string& k, const std::string& v) {
    for (auto& kv : values) if (kv.first == k) { kv.second = v; return; }
    values.push_back({k, v});
  }
  void io(Archive& a) { a(classType, values); }
};

struct PropertySetCollection : RefCounted {
  std::vector<PropertySet*> sets;
  ~PropertySetCollection() { for (auto* s : sets) release(s); }
};

struct FileSettings {
  unsigned binary = 1, signature = 0;
  int compression = 0;
  Str vendor, application, password;
  void io(Archive& a) { a(binary, signature, compression, vendor.s, application.s); }  // never the password
};

struct File;

struct Database : RefCounted {
  File* file;  // cleared when the file goes
  std::string name, description;
  int id, simulation = 0, solution = 0;
  std::vector<Block*> blocks;
  Database(File* f, std::string n, int i) : file(f), name(std::move(n)), id(i) {}
  ~Database() { for (auto* b : blocks) release(b); }
  bool write(const Block* b);
  void io(Archive& a);
};

struct Case : RefCounted {
  int id, databaseId;
  std::string name, description;
  Image* snapshot = nullptr;
  std::vector<std::pair<std::string, Image*>> images;
  PropertySetCollection* properties = new PropertySetCollection;
  unsigned derivedResultsDisabled = 0;
  Case(std::string n, int i, int db) : id(i), databaseId(db), name(std::move(n)) {}
  ~Case();
  void io(Archive& a);
};

struct File : RefCounted {
  enum Mode { CLOSED, READING, WRITING } mode = CLOSED;
  std::string path;
  FileSettings settings;
  std::vector<Database*> databases;
  std::vector<Case*> cases;
  std::vector<std::pair<std::string, std::string>> texts;
  ~File() { clear(); }
  void clear();
  bool load(const std::string& name);
  bool save();
};
