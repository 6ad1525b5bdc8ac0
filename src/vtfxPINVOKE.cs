/*
 * Declares every native entry the wrappers call, each loaded from the library named vtfx, along
 * with the machinery that turns native argument errors into managed exceptions. The native side
 * reports an error by calling one of three registered callbacks, which store the exception for the
 * current thread; the wrapper then calls Retrieve and throws it once the native call has returned.
 * Objects cross as HandleRef or raw IntPtr, enums as int, and text as Str handles.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// The native entry points, one per wrapper call, and the pending-exception store through which the
/// native side raises managed exceptions. Each wrapper checks SWIGPendingException right after its call.
/// </summary>
class vtfxPINVOKE {

  /// <summary>
  /// Builds the three callbacks and registers them with the native library once, from its static
  /// constructor.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Both strings arrive marshaled from UTF-8, so native messages keep non-ASCII text.
    /// </summary>
    public delegate void ExceptionArgumentDelegate([MarshalAs(UnmanagedType.LPUTF8Str)] string message, [MarshalAs(UnmanagedType.LPUTF8Str)] string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for as long as the native side
    /// may call them; a collected delegate would leave a stale function pointer behind.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The library name carries no extension; the runtime adds the platform's prefix and suffix
    /// when it probes for the file.
    /// </summary>
    [DllImport("vtfx")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_vtfx(ExceptionArgumentDelegate argumentDelegate, ExceptionArgumentDelegate argumentNullDelegate, ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    static void SetPendingArgumentException(string message, string paramName) {
      // ArgumentException takes the message first and the parameter name second.
      SWIGPendingException.Set(new ArgumentException(message, paramName));
    }
    static void SetPendingArgumentNullException(string message, string paramName) {
      // ArgumentNullException takes the parameter name first, so the two arguments are swapped
      // relative to the one above.
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      // ArgumentOutOfRangeException also takes the parameter name first.
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// A static constructor runs once, so the callbacks are registered only once however many
    /// wrappers are made.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionArgumentCallbacks_vtfx(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance here forces the helper's static constructor to run as part of this
  /// class's static setup.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  // An explicit static constructor makes the helper above register its callbacks before the
  // first native call.
  static vtfxPINVOKE() {
  }

  /// <summary>
  /// One pending exception per thread: the native side sets it through the callbacks above, and
  /// the wrapper takes it with Retrieve after the call returns.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception set during one thread's call is
    /// only seen by that thread; other threads start with null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under the lock, it lets Pending skip reading the
    /// thread slot when nothing is pending anywhere.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static object exceptionsLock = new object();

    /// <summary>
    /// True only when the global count is above zero and this thread's slot is set; if thread A
    /// sets one, the count is 1, but thread B still gets false because its slot is null.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// If this thread already holds an exception that was never retrieved, Set throws instead,
    /// carrying the earlier one in its message and the new one as the inner exception.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is filled before the count goes up, so another thread never sees a count with no
      // stored exception behind it for this thread.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending for this thread; otherwise it clears the slot and
    /// lowers the count, so the next Set on this thread does not throw.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Each _SWIGUpcast entry takes a derived object's raw pointer and returns the pointer its base
  /// wrapper stores; the derived constructors shown pass the result straight to the base
  /// constructor.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr Block_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The delete_ entries take a HandleRef so the wrapper stays reachable until the call returns;
  /// the wrappers shown call them only while they own the pointer.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void delete_Block(HandleRef jarg1);

  /// <summary>
  /// Block ids and block types both cross as plain ints.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int Block_blockId(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int Block_blockType(HandleRef jarg1);

  /// <summary>
  /// A bool return is marshaled by default as a four-byte value, and any nonzero value reads as
  /// true.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool Block_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr Case_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_Case(HandleRef jarg1);

  /// <summary>
  /// Takes two handles and two ints, the same shape as the example's Case construction from file,
  /// name, case id and database id.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_Case(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Entries ending in _get and _set are property accessors: a getter takes only the object's
  /// handle, and a setter adds the new value, text going as a Str handle.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int Case_Id_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void Case_Name_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr Case_Name_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void Case_Description_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr Case_Description_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void Case_Snapshot_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr Case_Snapshot_get(HandleRef jarg1);

  /// <summary>
  /// The image count is unsigned; Case_imageName and Case_image below take an index in the same
  /// range.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint Case_ImageCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int Case_databaseId(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr Case_imageName(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr Case_image(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Both the name and the image cross as handles, and success comes back as bool.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool Case_addImage(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr Case_properties(HandleRef jarg1);

  /// <summary>
  /// The properties go as a single handle, for the collection type wrapped elsewhere.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool Case_setProperties(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern bool Case_derivedResultsDisabled(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void Case_setDerivedResultsDisabled(HandleRef jarg1, bool jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr CrossSectionsBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_CrossSectionsBlock(HandleRef jarg1);

  /// <summary>
  /// A cross sections block is made from one int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_CrossSectionsBlock(int jarg1);

  /// <summary>
  /// Adding a cross section takes an int and two handles and returns an int rather than a bool.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int CrossSectionsBlock_addCrossSection(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("vtfx")]
  public static extern uint CrossSectionsBlock_crossSectionCount(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int CrossSectionsBlock_crossSectionType(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr CrossSectionsBlock_crossSectionParameterNames(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr CrossSectionsBlock_crossSectionParameterValues(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Each castFromBaseClass entry takes a base block handle and returns a pointer of the derived
  /// type; the example guards its result against null.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr CrossSectionsBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr Database_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_Database(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int Database_Id_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr Database_Name_get(HandleRef jarg1);

  /// <summary>
  /// The four Database constructors go from six parameters in _0 to three in _3: _0 ends with a
  /// handle, and each later variant drops one more trailing argument.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_Database__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, HandleRef jarg6);

  [DllImport("vtfx")]
  public static extern IntPtr new_Database__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("vtfx")]
  public static extern IntPtr new_Database__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("vtfx")]
  public static extern IntPtr new_Database__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// writeBlock takes the database and a block handle and reports success as bool.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool Database_writeBlock(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The block type crosses as int and the count comes back as uint.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint Database_blockCount(HandleRef jarg1, int jarg2);

  /// <summary>
  /// blockByIndex takes an unsigned index, while blockById below takes a signed id; the example
  /// uses both to reach blocks.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr Database_blockByIndex(HandleRef jarg1, int jarg2, uint jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr Database_blockById(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr ElementBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_ElementBlock(HandleRef jarg1);

  /// <summary>
  /// An element block is made from one int and two bools.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_ElementBlock(int jarg1, bool jarg2, bool jarg3);

  /// <summary>
  /// The element group accessors each take an unsigned group index.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int ElementBlock_elementGroupType(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern uint ElementBlock_elementGroupElementCount(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern uint ElementBlock_elementGroupElementNodeCount(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_elementGroup(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_elementIndices(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_polyhedronsFaceCounts(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_polyhedronsFaceNodeCounts(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_polyhedronsLocalNodes(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_polyhedronsElementNodeCounts(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  /// <summary>
  /// The two setElements entries differ only in a trailing handle, present in _0 and left off in
  /// _1.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void ElementBlock_setElements__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("vtfx")]
  public static extern void ElementBlock_setElements__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElements__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElements__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The _2 and _3 forms take the element type, then out int parameters, each crossing as a pointer
  /// to an int, with a uint between them.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElements__SWIG_2(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, out int jarg5);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElements__SWIG_3(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4);

  /// <summary>
  /// addElement follows the same pattern as addElements: handle forms in _0 and _1,
  /// pointer-and-count forms in _2 and _3.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElement__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, int jarg4);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElement__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElement__SWIG_2(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, int jarg5);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElement__SWIG_3(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addPolyhedronElements__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addPolyhedronElements__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// The raw polyhedron form passes five pointer-and-count pairs followed by one more out int; _3
  /// drops that last pointer.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ElementBlock_addPolyhedronElements__SWIG_2(HandleRef jarg1, out int jarg2, uint jarg3, out int jarg4, uint jarg5, out int jarg6, uint jarg7, out int jarg8, uint jarg9, out int jarg10, uint jarg11, out int jarg12);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addPolyhedronElements__SWIG_3(HandleRef jarg1, out int jarg2, uint jarg3, out int jarg4, uint jarg5, out int jarg6, uint jarg7, out int jarg8, uint jarg9, out int jarg10, uint jarg11);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ElementBlock_crossSectionsElementMapping(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr ElementBlock_crossSectionsDirections(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr ElementBlock_crossSectionsEccentricities(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The cross-section overloads mix element-type ints, out int pointers with uint counts, and
  /// handles at fixed positions; each later variant drops one more trailing argument.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_2(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_3(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, out int jarg5, uint jarg6, HandleRef jarg7, uint jarg8, HandleRef jarg9, uint jarg10, out int jarg11);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_4(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, out int jarg5, uint jarg6, HandleRef jarg7, uint jarg8, HandleRef jarg9, uint jarg10);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_5(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, out int jarg5, uint jarg6, HandleRef jarg7, uint jarg8, HandleRef jarg9);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_addElementsWithCrossSections__SWIG_6(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, out int jarg5, uint jarg6, HandleRef jarg7, uint jarg8);

  /// <summary>
  /// These element-type queries take no object handle; the element type is passed as an int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint ElementBlock_nodesPerElement(int jarg1);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_isVolumeElement(int jarg1);

  [DllImport("vtfx")]
  public static extern uint ElementBlock_surfacesPerElement(int jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ElementBlock_elementSurface(int jarg1, uint jarg2);

  /// <summary>
  /// The counts cross as uint, and the two Has/Refer flags as bool.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint ElementBlock_ElementCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint ElementBlock_ElementNodeCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint ElementBlock_ElementGroupCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_HasElementIds_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool ElementBlock_ReferNodesByIds_get(HandleRef jarg1);

  /// <summary>
  /// The example sets NodeBlockId through this entry to tie elements to node block 1.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void ElementBlock_NodeBlockId_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int ElementBlock_NodeBlockId_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ElementBlock_CrossSectionsBlockId_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int ElementBlock_CrossSectionsBlockId_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ElementBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr File_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_File(HandleRef jarg1);

  /// <summary>
  /// A file object is made without arguments and then opened or created through the bool entries
  /// below.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_File();

  /// <summary>
  /// open, create and openForAppend each return bool, which the example checks before going on.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool File_open(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern bool File_create(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool File_openForAppend(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern bool File_close(HandleRef jarg1);

  /// <summary>
  /// DatabaseCount and FileCaseCount are unsigned, and the example uses them as loop bounds.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint File_DatabaseCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint File_FileCaseCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint File_UserTextFileCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr File_userTextFileName(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr File_userTextFileContent(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool File_addUserTextFile(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The two unused-id entries return a signed int id; the example passes unusedFileCaseId's result
  /// to its Case.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int File_unusedDatabaseId(HandleRef jarg1);

  /// <summary>
  /// Databases and file cases are fetched by unsigned index.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr File_database(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern int File_unusedFileCaseId(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr File_fileCase(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr File_settings(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool File_isVTFxFile(HandleRef jarg1);

  /// <summary>
  /// FileSettings has a new and delete pair but no upcast entry.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void delete_FileSettings(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr new_FileSettings();

  /// <summary>
  /// Each setting is a get and set pair: flags as bool, CompressionLevel as int, and names and
  /// password as Str handles.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void FileSettings_Binary_set(HandleRef jarg1, bool jarg2);

  [DllImport("vtfx")]
  public static extern bool FileSettings_Binary_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void FileSettings_CreateDigitalSignature_set(HandleRef jarg1, bool jarg2);

  [DllImport("vtfx")]
  public static extern bool FileSettings_CreateDigitalSignature_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void FileSettings_CompressionLevel_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int FileSettings_CompressionLevel_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void FileSettings_VendorName_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr FileSettings_VendorName_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void FileSettings_ApplicationName_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr FileSettings_ApplicationName_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void FileSettings_Password_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr FileSettings_Password_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr GeometryBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_GeometryBlock(HandleRef jarg1);

  /// <summary>
  /// The geometry block is made from one unsigned count; the example passes 1.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_GeometryBlock(uint jarg1);

  /// <summary>
  /// partCount and elementBlockIds take two unsigned indexes.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint GeometryBlock_partCount(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr GeometryBlock_elementBlockIds(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("vtfx")]
  public static extern bool GeometryBlock_setElementBlocks(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// addElementBlock takes an unsigned index and two ints; the example passes 0, 1 and 1.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool GeometryBlock_addElementBlock(HandleRef jarg1, uint jarg2, int jarg3, int jarg4);

  [DllImport("vtfx")]
  public static extern bool GeometryBlock_setElementBlocksForState(HandleRef jarg1, uint jarg2, HandleRef jarg3, int jarg4, HandleRef jarg5);

  /// <summary>
  /// The ForState variants add an int after the other arguments.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool GeometryBlock_addElementBlockForState(HandleRef jarg1, uint jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("vtfx")]
  public static extern bool GeometryBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr GeometryBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint GeometryBlock_GeometryCountPerState_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint GeometryBlock_StateCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr GeometryInfoBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_GeometryInfoBlock(HandleRef jarg1);

  /// <summary>
  /// The info block, like the geometry block, is made from one unsigned count.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_GeometryInfoBlock(uint jarg1);

  [DllImport("vtfx")]
  public static extern uint GeometryInfoBlock_partCount(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern int GeometryInfoBlock_partId(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr GeometryInfoBlock_partName(HandleRef jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// addPartInfo takes an unsigned index, an int id and a name handle; the example passes 0, 1 and
  /// "Plate".
  /// </summary>
  [DllImport("vtfx")]
  public static extern void GeometryInfoBlock_addPartInfo(HandleRef jarg1, uint jarg2, int jarg3, HandleRef jarg4);

  [DllImport("vtfx")]
  public static extern IntPtr GeometryInfoBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint GeometryInfoBlock_GeometryCountPerState_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr NodeBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_NodeBlock(HandleRef jarg1);

  /// <summary>
  /// A node block is made from an int and a bool.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_NodeBlock(int jarg1, bool jarg2);

  [DllImport("vtfx")]
  public static extern uint NodeBlock_NodeCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr NodeBlock_nodeIds(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr NodeBlock_nodes(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_setNodes__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_setNodes__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_setNodes__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_setNodes__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// allocateNodes takes an unsigned count.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool NodeBlock_allocateNodes(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The addNode forms come in pairs: three floats with or without a trailing int, or one vector
  /// handle with or without it.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool NodeBlock_addNode__SWIG_0(HandleRef jarg1, float jarg2, float jarg3, float jarg4, int jarg5);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_addNode__SWIG_1(HandleRef jarg1, float jarg2, float jarg3, float jarg4);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_addNode__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool NodeBlock_addNode__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// nodeIndex maps an int to an int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int NodeBlock_nodeIndex(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr NodeBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_ResultBlock(HandleRef jarg1);

  /// <summary>
  /// A result block is made from three ints; the example passes its id, the SCALAR type and the
  /// NODE_MAPPING mapping.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_ResultBlock(int jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Values block ids are fetched per state by unsigned index; the example reads each one with size
  /// and get.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_resultValuesBlocks(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool ResultBlock_setResultValuesBlocks__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool ResultBlock_setResultValuesBlocks__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// addResultValuesBlock has a two-int form and a one-int form; the example passes the state as
  /// both.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ResultBlock_addResultValuesBlock__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool ResultBlock_addResultValuesBlock__SWIG_1(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The default displacement scale factor crosses as a float in both directions.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void ResultBlock_setDefaultDisplacementScaleFactor(HandleRef jarg1, float jarg2);

  [DllImport("vtfx")]
  public static extern float ResultBlock_defaultDisplacementScaleFactor(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int ResultBlock_strainType(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ResultBlock_setStrainType(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_unit(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ResultBlock_setUnit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern void ResultBlock_addAttribute(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_attribute(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_attributeNames(HandleRef jarg1);

  /// <summary>
  /// stateIndex maps an int state id to an unsigned index, and stateId maps an index back to an id.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint ResultBlock_stateIndex(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int ResultBlock_stateId(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool ResultBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ResultBlock_Name_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr ResultBlock_Name_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ResultBlock_ResultId_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int ResultBlock_ResultId_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ResultBlock_RelativeDisplacementResults_set(HandleRef jarg1, bool jarg2);

  [DllImport("vtfx")]
  public static extern bool ResultBlock_RelativeDisplacementResults_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int ResultBlock_Type_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int ResultBlock_Mapping_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint ResultBlock_StateCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ResultValuesBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_ResultValuesBlock(HandleRef jarg1);

  /// <summary>
  /// A values block is made from two ints and a bool; the example passes the state, SCALAR1D and
  /// false.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_ResultValuesBlock(int jarg1, int jarg2, bool jarg3);

  [DllImport("vtfx")]
  public static extern int ResultValuesBlock_mapToBlockId(HandleRef jarg1);

  /// <summary>
  /// Takes a block id and a block type as two ints; the example passes 1 and NODES.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_setMapToBlockId(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr ResultValuesBlock_mapToItemIds(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ResultValuesBlock_resultValues(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_setResultValues__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_setResultValues__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_allocateResultValues(HandleRef jarg1, int jarg2);

  /// <summary>
  /// addResultValue1d takes one float with or without a trailing int; the example calls it once per
  /// node.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_addResultValue1d__SWIG_0(HandleRef jarg1, float jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_addResultValue1d__SWIG_1(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The 3d form takes three floats, again with or without a trailing int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_addResultValue3d__SWIG_0(HandleRef jarg1, float jarg2, float jarg3, float jarg4, int jarg5);

  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_addResultValue3d__SWIG_1(HandleRef jarg1, float jarg2, float jarg3, float jarg4);

  [DllImport("vtfx")]
  public static extern bool ResultValuesBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr ResultValuesBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int ResultValuesBlock_HasMapToItemIds_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int ResultValuesBlock_Dimension_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr SetBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_SetBlock(HandleRef jarg1);

  /// <summary>
  /// A set block is made from an int and a bool.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_SetBlock(int jarg1, bool jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr SetBlock_itemGroup(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool SetBlock_addItemGroup(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern void SetBlock_addItem(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// addItems passes an out int pointer, a uint count and an int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void SetBlock_addItems(HandleRef jarg1, out int jarg2, uint jarg3, int jarg4);

  [DllImport("vtfx")]
  public static extern IntPtr SetBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void SetBlock_SetItemType_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int SetBlock_SetItemType_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void SetBlock_SetId_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int SetBlock_SetId_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void SetBlock_SetName_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr SetBlock_SetName_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint SetBlock_TotalItemCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint SetBlock_ItemGroupCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool SetBlock_ItemsReferencedById_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr SetItemGroup_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_SetItemGroup(HandleRef jarg1);

  /// <summary>
  /// A set item group is made without arguments and filled through the setItems and addItem
  /// entries.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_SetItemGroup();

  /// <summary>
  /// Both item accessors take an unsigned position and return an int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int SetItemGroup_itemIdOrIndex(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern int SetItemGroup_itemSubIndex(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern void SetItemGroup_setItems__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern void SetItemGroup_setItems__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern void SetItemGroup_addItems(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern void SetItemGroup_addItem(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern void SetItemGroup_BlockType_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int SetItemGroup_BlockType_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void SetItemGroup_BlockId_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int SetItemGroup_BlockId_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint SetItemGroup_ItemCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr StateInfoBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_StateInfoBlock(HandleRef jarg1);

  /// <summary>
  /// A state info block is made without arguments and filled one state at a time.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_StateInfoBlock();

  /// <summary>
  /// addStateInfo takes an int id, a name handle, a float reference value and an int value type;
  /// the example adds ids 1 and 2 with values 0 and 60.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool StateInfoBlock_addStateInfo(HandleRef jarg1, int jarg2, HandleRef jarg3, float jarg4, int jarg5);

  /// <summary>
  /// As for result blocks, stateIndex maps an id to an index and stateId maps an index back.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint StateInfoBlock_stateIndex(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int StateInfoBlock_stateId(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr StateInfoBlock_stateName(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern float StateInfoBlock_stateReferenceValue(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern int StateInfoBlock_stateReferenceValueType(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// A group is added with an int id and two handles.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool StateInfoBlock_addGroupInfo(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("vtfx")]
  public static extern uint StateInfoBlock_groupCount(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern int StateInfoBlock_groupId(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr StateInfoBlock_groupName(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr StateInfoBlock_groupStateIds(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool StateInfoBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr StateInfoBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint StateInfoBlock_StateCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_TransformationResultBlock(HandleRef jarg1);

  /// <summary>
  /// A transformation result block is made from one int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_TransformationResultBlock(int jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultBlock_transformationResultValuesBlocks(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern int TransformationResultBlock_transformationResultValuesBlockCount(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The add and set entries for transformation values blocks come in pairs that differ by one
  /// trailing int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool TransformationResultBlock_addTransformationResultValuesBlock__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool TransformationResultBlock_addTransformationResultValuesBlock__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern bool TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern uint TransformationResultBlock_stateIndex(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int TransformationResultBlock_stateId(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern bool TransformationResultBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultBlock_castFromBaseClass(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void TransformationResultBlock_Name_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultBlock_Name_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void TransformationResultBlock_ResultId_set(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int TransformationResultBlock_ResultId_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint TransformationResultBlock_StateCount_get(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultValuesBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern void delete_TransformationResultValuesBlock(HandleRef jarg1);

  /// <summary>
  /// A transformation values block is made from one int.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_TransformationResultValuesBlock(int jarg1);

  /// <summary>
  /// Returns the block id as int and writes a second value through the out uint.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int TransformationResultValuesBlock_mapToBlockId(HandleRef jarg1, out uint jarg2);

  [DllImport("vtfx")]
  public static extern bool TransformationResultValuesBlock_setMapToBlockId(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("vtfx")]
  public static extern bool TransformationResultValuesBlock_checkValidity(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultValuesBlock_castFromBaseClass(HandleRef jarg1);

  /// <summary>
  /// The matrix crosses as a handle in both the setter and the getter.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void TransformationResultValuesBlock_Matrix_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr TransformationResultValuesBlock_Matrix_get(HandleRef jarg1);

  /// <summary>
  /// VTFxComponent has a delete entry but no new; its other entries take no object handle.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void delete_VTFxComponent(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool VTFxComponent_isInitialized();

  /// <summary>
  /// initialize takes the instance handle, and the example calls it before any file work.
  /// </summary>
  [DllImport("vtfx")]
  public static extern bool VTFxComponent_initialize(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern bool VTFxComponent_isEvaluationVersion();

  /// <summary>
  /// The version comes back as a uint, and its string form as a raw pointer.
  /// </summary>
  [DllImport("vtfx")]
  public static extern uint VTFxComponent_version();

  [DllImport("vtfx")]
  public static extern IntPtr VTFxComponent_versionString();

  /// <summary>
  /// The delete and addRef entries for ref-counted objects both take the base handle.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void delete_RefCountedObject(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void RefCountedObject_addRef(HandleRef jarg1);

  /// <summary>
  /// The text is marshaled as UTF-8 on the way in.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_Str([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport("vtfx")]
  public static extern void delete_Str(HandleRef jarg1);

  /// <summary>
  /// The pointer returned here is read by Marshal.PtrToStringUTF8 in Str.ToString.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr Str_toString(HandleRef jarg1);

  /// <summary>
  /// Each array kind has the same five entries: new, delete, size, push_back and get by unsigned
  /// index.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_IntArr();

  [DllImport("vtfx")]
  public static extern void delete_IntArr(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint IntArr_size(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void IntArr_push_back(HandleRef jarg1, int jarg2);

  [DllImport("vtfx")]
  public static extern int IntArr_get(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr new_UIntArr();

  [DllImport("vtfx")]
  public static extern void delete_UIntArr(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint UIntArr_size(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void UIntArr_push_back(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern uint UIntArr_get(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr new_FloatArr();

  [DllImport("vtfx")]
  public static extern void delete_FloatArr(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint FloatArr_size(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void FloatArr_push_back(HandleRef jarg1, float jarg2);

  [DllImport("vtfx")]
  public static extern float FloatArr_get(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr new_StrArr();

  [DllImport("vtfx")]
  public static extern void delete_StrArr(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint StrArr_size(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void StrArr_push_back(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// StrArr_get returns a raw pointer that StrArr.get wraps as owned.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr StrArr_get(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr new_Vec3fArr();

  [DllImport("vtfx")]
  public static extern void delete_Vec3fArr(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint Vec3fArr_size(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void Vec3fArr_push_back(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Vec3fArr_get returns a raw pointer that Vec3fArr.get wraps as owned.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr Vec3fArr_get(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr new_ElementTypeArr();

  [DllImport("vtfx")]
  public static extern void delete_ElementTypeArr(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint ElementTypeArr_size(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void ElementTypeArr_push_back(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Element types go in and out as int, cast to the enum in ElementTypeArr.
  /// </summary>
  [DllImport("vtfx")]
  public static extern int ElementTypeArr_get(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The three floats go in x, y, z order.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_Vec3f(float jarg1, float jarg2, float jarg3);

  [DllImport("vtfx")]
  public static extern void delete_Vec3f(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern float Vec3f_x(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern float Vec3f_y(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern float Vec3f_z(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr new_Mat4d();

  [DllImport("vtfx")]
  public static extern void delete_Mat4d(HandleRef jarg1);

  /// <summary>
  /// Matrix entries are reached by two unsigned indexes and cross as double.
  /// </summary>
  [DllImport("vtfx")]
  public static extern double Mat4d_rowCol(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("vtfx")]
  public static extern void Mat4d_setRowCol(HandleRef jarg1, uint jarg2, uint jarg3, double jarg4);

  /// <summary>
  /// Image_SWIGUpcast gives the pointer the base RefCountedObject stores for an image.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr Image_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr new_Image(uint jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern void delete_Image(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint Image_width(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint Image_height(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr PropertySetCollection_SWIGUpcast(IntPtr jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr new_PropertySetCollection();

  [DllImport("vtfx")]
  public static extern void delete_PropertySetCollection(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern uint PropertySetCollection_count(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void PropertySetCollection_addPropertySet(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The set pointer returned here gets an addRef from PropertySetCollection.propertySet before
  /// being handed out.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr PropertySetCollection_propertySet(HandleRef jarg1, uint jarg2);

  [DllImport("vtfx")]
  public static extern IntPtr PropertySet_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The class type goes in as a Str handle.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_PropertySet(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void delete_PropertySet(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern IntPtr PropertySet_classType(HandleRef jarg1);

  [DllImport("vtfx")]
  public static extern void PropertySet_setValue(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("vtfx")]
  public static extern IntPtr PropertySet_value(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Creates the instance object that VTFxComponent.initialize receives.
  /// </summary>
  [DllImport("vtfx")]
  public static extern IntPtr new_Instance();

  /// <summary>
  /// Called by Instance.Dispose only while the wrapper owns its pointer.
  /// </summary>
  [DllImport("vtfx")]
  public static extern void delete_Instance(HandleRef jarg1);
}

}
