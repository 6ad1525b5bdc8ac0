/*
 * Wraps a native block that stores cross sections, each made of a CrossSectionType plus an array
 * of parameter names and an array of values. Sections are added with addCrossSection and read back
 * by a uint index through the type and parameter accessors, with crossSectionCount giving how many
 * exist. castFromBaseClass turns a general Block, such as one returned by Database lookups, into
 * this type.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {
public class CrossSectionsBlock : Block {
  private HandleRef swigCPtr;

  public CrossSectionsBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.CrossSectionsBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CrossSectionsBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(CrossSectionsBlock obj) {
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
  /// For an owning instance this calls delete_CrossSectionsBlock and clears the owned flag, so the
  /// following Block.Dispose finds the flag false and zeroes its own handle without calling
  /// delete_Block.
  /// </summary>
  protected override void  Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_CrossSectionsBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CrossSectionsBlock(int blockId) : this(vtfxPINVOKE.new_CrossSectionsBlock(blockId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type is sent as its declared position, e.g. BEAM_BOX as 2, so reordering CrossSectionType
  /// changes what native code receives.
  /// </summary>
  public int addCrossSection(CrossSectionsBlock.CrossSectionType type, StrArr parameterNames, FloatArr parameterValues) {
    int ret = vtfxPINVOKE.CrossSectionsBlock_addCrossSection(swigCPtr, (int)type, StrArr.getCPtr(parameterNames), FloatArr.getCPtr(parameterValues));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint crossSectionCount() {
    uint ret = vtfxPINVOKE.CrossSectionsBlock_crossSectionCount(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CrossSectionsBlock.CrossSectionType crossSectionType(uint index) {
    CrossSectionsBlock.CrossSectionType ret = (CrossSectionsBlock.CrossSectionType)vtfxPINVOKE.CrossSectionsBlock_crossSectionType(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StrArr crossSectionParameterNames(uint index) {
    // Each call wraps the returned pointer as owned, giving a separate StrArr per call.
    StrArr ret = new StrArr(vtfxPINVOKE.CrossSectionsBlock_crossSectionParameterNames(swigCPtr, index), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FloatArr crossSectionParameterValues(uint index) {
    FloatArr ret = new FloatArr(vtfxPINVOKE.CrossSectionsBlock_crossSectionParameterValues(swigCPtr, index), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast gives null; otherwise the result is a new owning wrapper,
  /// distinct from baseClass, on which addRef is called.
  /// </summary>
  public static CrossSectionsBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.CrossSectionsBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    CrossSectionsBlock ret = (cPtr == IntPtr.Zero) ? null : new CrossSectionsBlock(cPtr, true);
    if (ret != null) { ret.addRef(); }
    return ret;
  }

  public enum CrossSectionType {
    BEAM_IORH,
    BEAM_PIPE,
    BEAM_BOX,
    BEAM_CYLINDER,
    BEAM_L,
    BEAM_CHANNEL,
    BEAM_BAR,
    BEAM_UNSYMMETRIC_I,
    BEAM_CONE,
    UNKNOWN_CROSS_SECTION
  }

}
}
