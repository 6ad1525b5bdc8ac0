/*
 * Writes one database holding a single quad on four nodes, two states and a nodal scalar result,
 * ties it to a case, closes the file, then reopens it and prints each database, its non-empty
 * block types, its states and every result value. Every block is filled before writeBlock is
 * called on it.
 */
using System;
using Ixrivex.SelvaVan.VTFx;

// Writes a small model to a .vtfx file (the path given, or one in the temp folder), then opens
// the file again and prints what it reads.
string path = args.Length > 0 ? args[0] : System.IO.Path.Combine(System.IO.Path.GetTempPath(), "example.vtfx");
// Initialization comes first, before any file is created or opened.
VTFxComponent.initialize(new Instance());

var file = new File();
// A false return from create ends the program with exit code 1, as a failed reopen does below.
if (!file.create(new Str(path), new FileSettings { ApplicationName = new Str("VTFx example") })) {
  Console.Error.WriteLine($"Cannot create {path}");
  return 1;
}
var db = new Database(file, new Str("Plate"), 1);

var states = new StateInfoBlock();
states.addStateInfo(1, new Str("Cold"), 0, StateInfoBlock.ReferenceValueType.TIME);
states.addStateInfo(2, new Str("Warm"), 60, StateInfoBlock.ReferenceValueType.TIME);
db.writeBlock(states);

var nodes = new NodeBlock(1, false);
// The nodes take indices 0 to 3 in this order, the corners of a unit square at z = 0.
foreach (var (x, y) in new[] { (0f, 0f), (1f, 0f), (1f, 1f), (0f, 1f) }) nodes.addNode(x, y, 0);
db.writeBlock(nodes);

// NodeBlockId = 1 ties these elements to the node block made with id 1 above.
var elements = new ElementBlock(1, false, false) { NodeBlockId = 1 };
var quad = new IntArr();
for (int n = 0; n < 4; n++) quad.push_back(n);
elements.addElements(ElementBlock.ElementType.QUADS, quad);
db.writeBlock(elements);

var geometry = new GeometryBlock(1);
geometry.addElementBlock(0, 1, 1);
db.writeBlock(geometry);
var parts = new GeometryInfoBlock(1);
parts.addPartInfo(0, 1, new Str("Plate"));
db.writeBlock(parts);

var result = new ResultBlock(1, ResultBlock.ResultType.SCALAR, ResultBlock.ResultMapping.NODE_MAPPING) { Name = new Str("Temperature") };
for (int state = 1; state <= 2; state++) {
  var values = new ResultValuesBlock(state, ResultValuesBlock.ResultValueDimension.SCALAR1D, false);
  values.setMapToBlockId(1, Block.BlockType.NODES);
  // Values are 20 * state + n, so state 1 holds 20, 21, 22, 23 and state 2 holds 40, 41, 42, 43.
  for (int n = 0; n < 4; n++) values.addResultValue1d(20 * state + n);
  db.writeBlock(values);
  // state is both the values block's first argument and the id handed to the result; the read loop
  // below looks values blocks up by the ids the result gives back.
  result.addResultValuesBlock(state, state);
}
db.writeBlock(result);
// The Case is built from the file, a fresh case id and the database id, and the object is not
// kept.
new Case(file, new Str("Heating"), file.unusedFileCaseId(), db.Id);
// The file is closed before the same path is opened again for reading.
file.close();

var read = new File();
if (!read.open(new Str(path))) {
  Console.Error.WriteLine($"Cannot open {path}");
  return 1;
}
Console.WriteLine($"{path}: {read.DatabaseCount} database(s), {read.FileCaseCount} case(s)");
for (uint d = 0; d < read.DatabaseCount; d++) {
  var database = read.database(d);
  Console.WriteLine($"Database {database.Id} \"{database.Name}\"");
  foreach (var type in Enum.GetValues<Block.BlockType>())
    if (type != Block.BlockType.ILLEGAL && database.blockCount(type) > 0)
      Console.WriteLine($"  {type} blocks: {database.blockCount(type)}");
  // If castFromBaseClass yields null, the state loop's condition stops it before its first pass.
  var info = StateInfoBlock.castFromBaseClass(database.blockByIndex(Block.BlockType.STATEINFO, 0));
  for (uint s = 0; info != null && s < info.StateCount; s++)
    Console.WriteLine($"  State {info.stateId(s)}: {info.stateName(s)}");
  for (uint r = 0; r < database.blockCount(Block.BlockType.RESULT); r++) {
    var res = ResultBlock.castFromBaseClass(database.blockByIndex(Block.BlockType.RESULT, r));
    for (uint s = 0; s < res.StateCount; s++) {
      Console.Write($"  {res.Name} at state {res.stateId(s)}:");
      var ids = res.resultValuesBlocks(s);
      for (uint i = 0; i < ids.size(); i++) {
        var values = ResultValuesBlock.castFromBaseClass(database.blockById(Block.BlockType.RESULTVALUES, ids.get(i))).resultValues();
        for (uint v = 0; v < values.size(); v++) Console.Write($" {values.get(v)}");
      }
      Console.WriteLine();
    }
  }
}
return 0;
