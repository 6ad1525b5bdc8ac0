/*
 * Wraps a native database that belongs to a File and holds blocks grouped by BlockType. Blocks are
 * stored through writeBlock and looked up either by position within a type, counted by blockCount,
 * or by block id. Lookups return base Block wrappers, which CrossSectionsBlock.castFromBaseClass
 * can narrow. Every call forwards the stored handle to vtfxPINVOKE and rethrows any pending native
 * exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {
public class Database : RefCountedObject {
  private HandleRef swigCPtr;

  public Database(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Database_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Database obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Database obj) {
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
  /// Deletes the native database only while owned; the owned flag is cleared before base.Dispose,
  /// so the base disposal never sees it set.
  /// </summary>
  protected override void  Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Database(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public int Id {
    get {
      int ret = vtfxPINVOKE.Database_Id_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Str Name {
    get {
      IntPtr cPtr = vtfxPINVOKE.Database_Name_get(swigCPtr);
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Sent to native code as each member's int position, from 0 for SIMULATION_TYPE_STRUCTURAL up to
  /// 7 for SIMULATION_TYPE_OTHER, so changing the member order changes the numbers sent.
  /// </summary>
  public enum SimulationType {
    SIMULATION_TYPE_STRUCTURAL,
    SIMULATION_TYPE_THERMAL,
    SIMULATION_TYPE_ELECTRIC,
    SIMULATION_TYPE_MAGNETIC,
    SIMULATION_TYPE_FLUID,
    SIMULATION_TYPE_ACOUSTIC,
    SIMULATION_TYPE_DIFFUSION,
    SIMULATION_TYPE_OTHER
  }

  /// <summary>
  /// Same int-position rule: SOLUTION_TYPE_STATIC is 0 and SOLUTION_TYPE_OTHER is 11.
  /// </summary>
  public enum SolutionType {
    SOLUTION_TYPE_STATIC,
    SOLUTION_TYPE_STEADY_STATE,
    SOLUTION_TYPE_VIBRATION,
    SOLUTION_TYPE_BUCKLING,
    SOLUTION_TYPE_TRANSIENT,
    SOLUTION_TYPE_SUPERELEMENT,
    SOLUTION_TYPE_FREQRESPONSE,
    SOLUTION_TYPE_COMPLEXEIGEN,
    SOLUTION_TYPE_QUASISTATIC,
    SOLUTION_TYPE_OUTPUT,
    SOLUTION_TYPE_SINGULAR,
    SOLUTION_TYPE_OTHER
  }

  /// <summary>
  /// The four constructors each drop one more trailing argument and call a separate native
  /// constructor, so any omitted value is supplied natively, not here; all wrap the new object as
  /// owned.
  /// </summary>
  public Database(File file, Str databaseName, int databaseId, SimulationType simulationType, SolutionType solutionType, Str description) : this(vtfxPINVOKE.new_Database__SWIG_0(File.getCPtr(file), Str.getCPtr(databaseName), databaseId, (int)simulationType, (int)solutionType, Str.getCPtr(description)), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Database(File file, Str databaseName, int databaseId, SimulationType simulationType, SolutionType solutionType) : this(vtfxPINVOKE.new_Database__SWIG_1(File.getCPtr(file), Str.getCPtr(databaseName), databaseId, (int)simulationType, (int)solutionType), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Database(File file, Str databaseName, int databaseId, SimulationType simulationType) : this(vtfxPINVOKE.new_Database__SWIG_2(File.getCPtr(file), Str.getCPtr(databaseName), databaseId, (int)simulationType), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Database(File file, Str databaseName, int databaseId) : this(vtfxPINVOKE.new_Database__SWIG_3(File.getCPtr(file), Str.getCPtr(databaseName), databaseId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native success flag; a null block is sent as a zero handle.
  /// </summary>
  public bool writeBlock(Block block) {
    bool ret = vtfxPINVOKE.Database_writeBlock(swigCPtr, Block.getCPtr(block));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint blockCount(Block.BlockType blockType) {
    uint ret = vtfxPINVOKE.Database_blockCount(swigCPtr, (int)blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A non-zero pointer is wrapped as an owning Block with addRef called; a zero pointer gives
  /// null, so callers must check before use. The wrapper is always the base Block type, even for a
  /// cross-section block.
  /// </summary>
  public Block blockByIndex(Block.BlockType blockType, uint blockIndex) {
    IntPtr cPtr = vtfxPINVOKE.Database_blockByIndex(swigCPtr, (int)blockType, blockIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    Block ret = (cPtr == IntPtr.Zero) ? null : new Block(cPtr, true);
    if (ret != null) { ret.addRef(); }
    return ret;
  }

  /// <summary>
  /// Same wrapping as blockByIndex, but selects by block id rather than by position.
  /// </summary>
  public Block blockById(Block.BlockType blockType, int blockId) {
    IntPtr cPtr = vtfxPINVOKE.Database_blockById(swigCPtr, (int)blockType, blockId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    Block ret = (cPtr == IntPtr.Zero) ? null : new Block(cPtr, true);
    if (ret != null) { ret.addRef(); }
    return ret;
  }

}
}
