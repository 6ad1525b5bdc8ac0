namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

/**
 * Class for handling VTFx files.
 */
public class File : RefCountedObject {
  /// <summary>
  /// Hides the base field. The base class is built from the upcast pointer, while this field keeps
  /// the File pointer itself for the File_* native calls.
  /// </summary>
  internal new HandleRef swigCPtr;

  public File(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.File_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null File is passed to native code as a zero handle.
  /// </summary>
  public static HandleRef getCPtr(File obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. The handle is read first because Dispose zeroes it. The
  /// flag is cleared before Dispose so the native File is not deleted. Throws when this wrapper
  /// never owned the memory.
  /// </summary>
  public static HandleRef swigRelease(File obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// A second call finds a zero handle and only reaches base.Dispose. The flag is cleared before
  /// delete_File so no path deletes twice. The handle is zeroed even when this wrapper did not own
  /// it.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_File(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public File() : this(vtfxPINVOKE.new_File(), true) {
    // Native errors are not returned. They are queued as pending and rethrown here, so every call
    // in this class checks right after crossing into native code.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Open a .vtfx file for reading
   *
   * \param filename Filename of .vtfx file
   *
   * \return false if the file cannot be opened
   */
  public bool open(Str filename) {
    // A file that cannot be opened gives false, not an exception. Only a queued native error
    // throws.
    bool ret = vtfxPINVOKE.File_open(swigCPtr, Str.getCPtr(filename));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Create a .vtfx file for writing
   *
   * \param filename Filename of .vtfx file
   * \param fileSettings The settings that the file will use
   *
   * \return false if the file cannot be created
   */
  public bool create(Str filename, FileSettings fileSettings) {
    bool ret = vtfxPINVOKE.File_create(swigCPtr, Str.getCPtr(filename), FileSettings.getCPtr(fileSettings));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Open an already existing .vtfx file to
   * append new data to it
   *
   * \param filename The file to open
   */
  public bool openForAppend(Str filename) {
    bool ret = vtfxPINVOKE.File_openForAppend(swigCPtr, Str.getCPtr(filename));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Close the opened .vtfx file
   */
  public bool close() {
    bool ret = vtfxPINVOKE.File_close(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Return the number of databases
   *
   * \return The number of databases
   */
  public uint DatabaseCount {
    get {
      uint ret = vtfxPINVOKE.File_DatabaseCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Return the number of file cases
   *
   * \return The number of file cases
   */
  public uint FileCaseCount {
    get {
      uint ret = vtfxPINVOKE.File_FileCaseCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Return the number of user text files
   *
   * \return The number of user text files
   */
  public uint UserTextFileCount {
    get {
      uint ret = vtfxPINVOKE.File_UserTextFileCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Get the name of the user text file at textFileIndex
   *
   * \param textFileIndex The index of the user text file
   * 
   * \return The name of the text file
   */
  public Str userTextFileName(uint textFileIndex) {
    // The name comes back as a new Str owned by the returned wrapper.
    Str ret = new Str(vtfxPINVOKE.File_userTextFileName(swigCPtr, textFileIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get the content of the user text file at textFileIndex
   *
   * \param textFileIndex The index of the user text file
   *
   * \return The content of the user text file
   */
  public Str userTextFileContent(uint textFileIndex) {
    Str ret = new Str(vtfxPINVOKE.File_userTextFileContent(swigCPtr, textFileIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Append a text file that will be readable by the user
   *
   * \param filename The filename of the text file
   * \param content The content of the text file
   */
  public bool addUserTextFile(Str filename, Str content) {
    bool ret = vtfxPINVOKE.File_addUserTextFile(swigCPtr, Str.getCPtr(filename), Str.getCPtr(content));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Obtain a database id that is currently unused
   *
   * This method is usefull when you wish to create multiple databases with blocks in 
   * the .vtfx file and need to know an unused database id to avoid clashes
   *
   * /return An unused database id
   */
  public int unusedDatabaseId() {
    // Each call asks the native file again. This wrapper does not reserve the id it returns.
    int ret = vtfxPINVOKE.File_unusedDatabaseId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get a database with content
   *
   * \param databaseIndex The index of the database
   *
   * return The database at databaseIndex
   */
  public Database database(uint databaseIndex) {
    // A zero pointer gives null. Otherwise the wrapper owns the native database, and addRef takes
    // a reference for it before it reaches the caller.
    IntPtr cPtr = vtfxPINVOKE.File_database(swigCPtr, databaseIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    Database ret = null;
    if (cPtr != IntPtr.Zero) {
      ret = new Database(cPtr, true);
      ret.addRef();
    }
    return ret;
  }

  /**
   * Obtain a case id that is currently unused
   *
   * This method is usefull when you wish to create new cases with results in 
   * the .vtfx file and need to know an unused case id to avoid clashes
   *
   * /return An unused case id
   */
  public int unusedFileCaseId() {
    // Each call asks the native file again. This wrapper does not reserve the id.
    int ret = vtfxPINVOKE.File_unusedFileCaseId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get a file case with content
   *
   * \param caseIndex The index of the file case
   *
   * return The file case at caseIndex
   */
  public Case fileCase(uint caseIndex) {
    // As in database: null for a zero pointer, otherwise an owning wrapper with its own reference.
    IntPtr cPtr = vtfxPINVOKE.File_fileCase(swigCPtr, caseIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    Case ret = null;
    if (cPtr != IntPtr.Zero) {
      ret = new Case(cPtr, true);
      ret.addRef();
    }
    return ret;
  }

  /**
   * Return the settings that were used to create or open this file
   *
   * return The settings for the file
   */
  public FileSettings settings() {
    IntPtr cPtr = vtfxPINVOKE.File_settings(swigCPtr);
    // The wrapper does not own the settings, so disposing it never deletes them. It is built
    // before the pending check and dropped if a native error is thrown.
    FileSettings ret = (cPtr == IntPtr.Zero) ? null : new FileSettings(cPtr, false);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Test if a file is a VTFx file
   *
   * \param filename Filename of file, .vtfx validity will not be checked
   */
  public static bool isVTFxFile(Str filename) {
    // Static, so it needs no File instance. Only the name is passed.
    bool ret = vtfxPINVOKE.File_isVTFxFile(Str.getCPtr(filename));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
