/*
 * Holds shared helpers for temporary files and IntArr conversion, and tests the file layer. Files
 * are created with settings, filled with databases, cases, user text files and blocks, closed,
 * then reopened with open or openForAppend and read back. Readers check counts, names, ids and
 * settings after the round trip, and that writes to a file opened for reading fail. Failures
 * surface in three ways: false from operations, null from lookups past the end, and exceptions for
 * out-of-range indexes or null arguments.
 */
using System;
using File = Ixrivex.SelvaVan.VTFx.File;
using Ixrivex.SelvaVan.VTFx;
using Xunit;

// Helpers shared by the tests: a fresh path in the temp folder, and files written and reopened.
static class Vtfx {
  /// <summary>
  /// A GUID in "N" format is 32 hex digits with no hyphens, so each call names a new file and tests
  /// cannot collide.
  /// </summary>
  public static string TempPath() => System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vtfx-" + Guid.NewGuid().ToString("N") + ".vtfx");

  public static File Create(string path) {
    var file = new File();
    // Asserting here means every caller gets a file already open for writing.
    Assert.True(file.create(new Str(path), new FileSettings()));
    return file;
  }

  public static File Open(string path) {
    var file = new File();
    Assert.True(file.open(new Str(path)));
    return file;
  }

  public static IntArr Ints(params int[] values) {
    var a = new IntArr();
    foreach (int v in values) a.push_back(v);
    return a;
  }

  public static int[] Read(IntArr a) {
    // Copies into a managed array so Assert.Equal can compare whole sequences.
    var v = new int[a.size()];
    for (uint i = 0; i < v.Length; i++) v[i] = a.get(i);
    return v;
  }

  // Writes the blocks into one database of a new file, then opens the file again.
  public static Database WriteAndReopen(params Block[] blocks) {
    string path = TempPath();
    var file = Create(path);
    var db = new Database(file, new Str("db"), 1);
    foreach (var b in blocks) Assert.True(db.writeBlock(b));
    // The file is closed before reopening so its content can be read back; the database at index 0
    // is the one written here.
    Assert.True(file.close());
    return Open(path).database(0);
  }
}

public class FileTests {
  [Fact]
  public void WriteAFileAndReadItBack() {
    string path = Vtfx.TempPath();
    // Text mode, a digital signature, compression level 3, vendor and application names, and a
    // password.
    var settings = new FileSettings { Binary = false, CreateDigitalSignature = true, CompressionLevel = 3,
      VendorName = new Str("Vendor"), ApplicationName = new Str("App"), Password = new Str("secret") };
    var file = new File();
    Assert.True(file.create(new Str(path), settings));
    var a = new Database(file, new Str("first"), 1, Database.SimulationType.SIMULATION_TYPE_THERMAL,
                         Database.SolutionType.SOLUTION_TYPE_TRANSIENT, new Str("described"));
    // Databases kept in no variable still count: the reopened file reports four, in creation
    // order.
    new Database(file, new Str("second"), 2, Database.SimulationType.SIMULATION_TYPE_FLUID, Database.SolutionType.SOLUTION_TYPE_STATIC);
    new Database(file, new Str("third"), 3, Database.SimulationType.SIMULATION_TYPE_OTHER);
    var d = new Database(file, new Str("fourth"), 4);
    var cs = new CrossSectionsBlock(7);
    cs.addCrossSection(CrossSectionsBlock.CrossSectionType.BEAM_PIPE, new StrArr(), new FloatArr());
    Assert.True(a.writeBlock(cs));
    Assert.True(file.close());

    var back = Vtfx.Open(path);
    Assert.Equal(4u, back.DatabaseCount);
    Assert.Equal("fourth", back.database(3).Name.ToString());
    Assert.Equal(4, back.database(3).Id);
    var db = back.database(0);
    Assert.Equal(1u, db.blockCount(Block.BlockType.CROSSSECTIONS));
    Assert.Equal(0u, db.blockCount(Block.BlockType.NODES));
    Block block = db.blockByIndex(Block.BlockType.CROSSSECTIONS, 0);
    Assert.Equal(7, block.blockId());
    Assert.Equal(Block.BlockType.CROSSSECTIONS, db.blockById(Block.BlockType.CROSSSECTIONS, 7).blockType());
    Assert.Equal(1u, CrossSectionsBlock.castFromBaseClass(block).crossSectionCount());
    // Casting a block to the wrong type gives null instead of throwing.
    Assert.Null(NodeBlock.castFromBaseClass(block));
    var s = back.settings();
    Assert.False(s.Binary);
    Assert.True(s.CreateDigitalSignature);
    Assert.Equal(3, s.CompressionLevel);
    Assert.Equal("Vendor", s.VendorName.ToString());
    Assert.Equal("App", s.ApplicationName.ToString());
    Assert.Equal("", s.Password.ToString());
    Assert.DoesNotContain("secret", System.IO.File.ReadAllText(path));
  }

  [Fact]
  public void AppendKeepsTheOldContentAndAddsTheNew() {
    string path = Vtfx.TempPath();
    var file = Vtfx.Create(path);
    new Database(file, new Str("old"), 1).writeBlock(StateInfo());
    Assert.True(file.close());

    var append = new File();
    // Appending keeps the existing database; unusedDatabaseId then gives 2 because id 1 is taken.
    Assert.True(append.openForAppend(new Str(path)));
    var db = new Database(append, new Str("new"), append.unusedDatabaseId());
    Assert.True(db.writeBlock(StateInfo()));
    // The case refers to the new database by its id, which reads back as 2.
    new Case(append, new Str("case"), append.unusedFileCaseId(), db.Id);
    Assert.True(append.close());

    var back = Vtfx.Open(path);
    Assert.Equal(2u, back.DatabaseCount);
    Assert.Equal("old", back.database(0).Name.ToString());
    Assert.Equal("new", back.database(1).Name.ToString());
    Assert.Equal(2, back.database(1).Id);
    Assert.Equal(1u, back.database(0).blockCount(Block.BlockType.STATEINFO));
    Assert.Equal(1u, back.database(1).blockCount(Block.BlockType.STATEINFO));
    Assert.Equal(2, back.fileCase(0).databaseId());
  }

  [Fact]
  public void IsVTFxFileRecognisesOnlyFilesThisLibraryWrote() {
    string path = Vtfx.TempPath();
    Assert.True(Vtfx.Create(path).close());
    Assert.True(File.isVTFxFile(new Str(path)));
    string other = Vtfx.TempPath();
    System.IO.File.WriteAllText(other, "not a model");
    // A file of arbitrary text is rejected both by the check and by open.
    Assert.False(File.isVTFxFile(new Str(other)));
    Assert.False(new File().open(new Str(other)));
    Assert.False(File.isVTFxFile(new Str(other + ".missing")));
  }

  [Fact]
  public void UserTextFilesAreWrittenAndReadBack() {
    string path = Vtfx.TempPath();
    var file = Vtfx.Create(path);
    // Non-ASCII characters are expected to survive the round trip unchanged.
    Assert.True(file.addUserTextFile(new Str("readme.txt"), new Str("Made by a test, ÆØÅ")));
    Assert.True(file.addUserTextFile(new Str("units.txt"), new Str("SI")));
    Assert.True(file.close());

    var back = Vtfx.Open(path);
    Assert.Equal(2u, back.UserTextFileCount);
    Assert.Equal("readme.txt", back.userTextFileName(0).ToString());
    Assert.Equal("Made by a test, ÆØÅ", back.userTextFileContent(0).ToString());
    Assert.Equal("units.txt", back.userTextFileName(1).ToString());
  }

  [Fact]
  public void CasesAreWrittenAndReadBack() {
    string path = Vtfx.TempPath();
    var file = Vtfx.Create(path);
    var c = new Case(file, new Str("Load case"), 5, 1);
    // After a case with id 5, the next unused case id is 6.
    Assert.Equal(6, file.unusedFileCaseId());
    c.Description = new Str("Gravity");
    c.Snapshot = new Image(64, 48);
    Assert.True(c.addImage(new Str("front"), new Image(10, 20)));
    var set = new PropertySet(new Str("View"));
    set.setValue(new Str("zoom"), new Str("2"));
    var props = new PropertySetCollection();
    props.addPropertySet(set);
    Assert.True(c.setProperties(props));
    c.setDerivedResultsDisabled(true);
    Assert.True(file.close());

    var back = Vtfx.Open(path);
    Assert.Equal(1u, back.FileCaseCount);
    var r = back.fileCase(0);
    Assert.Equal(5, r.Id);
    Assert.Equal("Load case", r.Name.ToString());
    Assert.Equal("Gravity", r.Description.ToString());
    Assert.Equal(1, r.databaseId());
    Assert.Equal(64u, r.Snapshot.width());
    Assert.Equal(48u, r.Snapshot.height());
    Assert.Equal(1u, r.ImageCount);
    Assert.Equal("front", r.imageName(0).ToString());
    Assert.Equal(20u, r.image(0).height());
    var p = r.properties();
    Assert.Equal(1u, p.count());
    Assert.Equal("View", p.propertySet(0).classType().ToString());
    Assert.Equal("2", p.propertySet(0).value(new Str("zoom")).ToString());
    Assert.True(r.derivedResultsDisabled());
  }

  /// <summary>
  /// Two states with ids 10 and 20, reference values 0.5 and 1.5; several tests reuse it.
  /// </summary>
  static StateInfoBlock StateInfo() {
    var b = new StateInfoBlock();
    Assert.True(b.addStateInfo(10, new Str("Step 1"), 0.5f, StateInfoBlock.ReferenceValueType.TIME));
    Assert.True(b.addStateInfo(20, new Str("Step 2"), 1.5f, StateInfoBlock.ReferenceValueType.FREQUENCY));
    return b;
  }

  [Fact]
  public void StateInfoIsWrittenAndReadBack() {
    var b = StateInfo();
    // State ids must be unique, so a second 10 is refused.
    Assert.False(b.addStateInfo(10, new Str("again"), 0, StateInfoBlock.ReferenceValueType.TIME));
    var ids = new IntArr();
    ids.push_back(20);
    Assert.True(b.addGroupInfo(1, new Str("late"), ids));
    // Group ids must be unique too.
    Assert.False(b.addGroupInfo(1, new Str("again"), ids));
    ids.push_back(99);
    // A group may only name states already in the block; 99 is not one.
    Assert.False(b.addGroupInfo(2, new Str("unknown state"), ids));

    var s = StateInfoBlock.castFromBaseClass(Vtfx.WriteAndReopen(b).blockByIndex(Block.BlockType.STATEINFO, 0));
    Assert.Equal(2u, s.StateCount);
    Assert.Equal(1u, s.stateIndex(20));
    // An unknown state id gives uint.MaxValue, not -1 as node lookup does.
    Assert.Equal(uint.MaxValue, s.stateIndex(30));
    Assert.Equal(20, s.stateId(1));
    Assert.Equal("Step 2", s.stateName(1).ToString());
    Assert.Equal(1.5f, s.stateReferenceValue(1));
    Assert.Equal(StateInfoBlock.ReferenceValueType.FREQUENCY, s.stateReferenceValueType(1));
    Assert.Equal(1u, s.groupCount());
    Assert.Equal(1, s.groupId(0));
    Assert.Equal("late", s.groupName(0).ToString());
    Assert.Equal(1u, s.groupStateIds(0).size());
    Assert.Equal(20, s.groupStateIds(0).get(0));
    // A block with no states is invalid.
    Assert.False(new StateInfoBlock().checkValidity());
  }

  [Fact]
  public void CrossSectionsAreWrittenAndReadBack() {
    var b = new CrossSectionsBlock(3);
    var names = new StrArr();
    names.push_back(new Str("radius"));
    names.push_back(new Str("thickness"));
    var values = new FloatArr();
    values.push_back(0.2f);
    // Two names with one value is refused and returns -1; with two values the section is added and
    // its index 0 returned.
    Assert.Equal(-1, b.addCrossSection(CrossSectionsBlock.CrossSectionType.BEAM_PIPE, names, values));
    values.push_back(0.01f);
    Assert.Equal(0, b.addCrossSection(CrossSectionsBlock.CrossSectionType.BEAM_PIPE, names, values));
    Assert.Equal(1, b.addCrossSection(CrossSectionsBlock.CrossSectionType.BEAM_BAR, new StrArr(), new FloatArr()));

    var c = CrossSectionsBlock.castFromBaseClass(Vtfx.WriteAndReopen(b).blockById(Block.BlockType.CROSSSECTIONS, 3));
    // The refused add left no entry, so two sections are read back.
    Assert.Equal(2u, c.crossSectionCount());
    Assert.Equal(CrossSectionsBlock.CrossSectionType.BEAM_PIPE, c.crossSectionType(0));
    Assert.Equal(CrossSectionsBlock.CrossSectionType.BEAM_BAR, c.crossSectionType(1));
    Assert.Equal("thickness", c.crossSectionParameterNames(0).get(1).ToString());
    Assert.Equal(0.01f, c.crossSectionParameterValues(0).get(1));
  }

  [Fact]
  public void FailuresShowAsFalseNullOrExceptions() {
    string path = Vtfx.TempPath();
    // Nothing exists at this path yet.
    Assert.False(new File().open(new Str(path)));
    // The folder does not exist, so create fails.
    Assert.False(new File().create(new Str(System.IO.Path.Combine(path, "no-folder", "x.vtfx")), new FileSettings()));
    // Closing a file that was never opened returns false.
    Assert.False(new File().close());

    var file = Vtfx.Create(path);
    var db = new Database(file, new Str("db"), 1);
    Assert.False(db.writeBlock(null));
    // An empty state info block is invalid and so is refused.
    Assert.False(db.writeBlock(new StateInfoBlock()));
    var written = StateInfo();
    Assert.True(db.writeBlock(written));
    // This change comes after writing and is not stored: the block reads back with two states.
    written.addStateInfo(30, new Str("after writing"), 0, StateInfoBlock.ReferenceValueType.OTHER);
    Assert.True(file.close());

    var back = Vtfx.Open(path);
    var rdb = back.database(0);
    // A file opened with open is read-only: block writes and user text files are refused.
    Assert.False(rdb.writeBlock(StateInfo()));
    Assert.False(back.addUserTextFile(new Str("a"), new Str("b")));
    Assert.Equal(2u, StateInfoBlock.castFromBaseClass(rdb.blockByIndex(Block.BlockType.STATEINFO, 0)).StateCount);
    Assert.True(rdb.blockByIndex(Block.BlockType.STATEINFO, 0).checkValidity());
    Assert.Null(rdb.blockById(Block.BlockType.STATEINFO, 42));
    Assert.Null(rdb.blockByIndex(Block.BlockType.STATEINFO, 1));
    // Lookups past the end return null, while the user text name accessor below throws.
    Assert.Null(back.database(1));
    Assert.Null(back.fileCase(0));
    Assert.Throws<ArgumentOutOfRangeException>(() => back.userTextFileName(0));
    Assert.Throws<ArgumentOutOfRangeException>(() => StateInfo().stateName(2));
    // Null arguments throw ArgumentNullException rather than returning false.
    Assert.Throws<ArgumentNullException>(() => new Database(back, null, 3));
    Assert.Throws<ArgumentNullException>(() => new File().open(null));
  }
}
