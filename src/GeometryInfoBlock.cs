namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;


/**
 * Define the element blocks or parts that makes up geometry 
 *
 */
public class GeometryInfoBlock : Block {
  /// <summary>
  /// Hides the base field and keeps the GeometryInfoBlock pointer for the GeometryInfoBlock_*
  /// calls.
  /// </summary>
  internal new HandleRef swigCPtr;

  public GeometryInfoBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.GeometryInfoBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeometryInfoBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(GeometryInfoBlock obj) {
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
  /// Repeat calls only reach base.Dispose. Ownership is cleared before the native delete, so it
  /// runs at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_GeometryInfoBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /**
   * Constructor
   *
   * \param geometryCountPerState The number of geometries per state
   */
  public GeometryInfoBlock(uint geometryCountPerState) : this(vtfxPINVOKE.new_GeometryInfoBlock(geometryCountPerState), true) {
    // The geometry count per state is fixed here and only read back through GeometryCountPerState.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Return the number of parts the geometry has
   *
   * \param geometryIndex The index of the geometry
   *
   * \result The number of parts
   */
  public uint partCount(uint geometryIndex) {
    uint ret = vtfxPINVOKE.GeometryInfoBlock_partCount(swigCPtr, geometryIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Return the id of a part
   *
   * \param geometryIndex The index of the geometry
   * \param partIndex The index of the part
   *
   * \result The part id
   */
  public int partId(uint geometryIndex, uint partIndex) {
    // partIndex is a position among partCount(geometryIndex) parts. It is distinct from the id
    // returned here and from the id passed to addPartInfo.
    int ret = vtfxPINVOKE.GeometryInfoBlock_partId(swigCPtr, geometryIndex, partIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Return the part name
   *
   * \param geometryIndex The index of the geometry
   * \param partIndex The index of the part
   *
   * \return The part name
   */
  public Str partName(uint geometryIndex, uint partIndex) {
    Str ret = new Str(vtfxPINVOKE.GeometryInfoBlock_partName(swigCPtr, geometryIndex, partIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add element block and part info
   *
   * \param geometryIndex The index of the geometry
   * \param id The element block or part id
   * \param name The name of the element block or part
   */
  public void addPartInfo(uint geometryIndex, int id, Str name) {
    // The id may name an element block or a part. There is no return value, so a failure shows
    // only as a pending native exception.
    vtfxPINVOKE.GeometryInfoBlock_addPartInfo(swigCPtr, geometryIndex, id, Str.getCPtr(name));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public static GeometryInfoBlock castFromBaseClass(Block baseClass) {
    // Returns null when the native cast returns a zero pointer. Otherwise the result owns a fresh
    // reference.
    IntPtr cPtr = vtfxPINVOKE.GeometryInfoBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    GeometryInfoBlock ret = null;
    if (cPtr != IntPtr.Zero) {
      ret = new GeometryInfoBlock(cPtr, true);
      ret.addRef();
    }
    return ret;
  }

  /**
   * Return how many geometries are in this geometry info block
   *
   * \return How many geometries are in this geometry info block
   */
  public uint GeometryCountPerState {
    get {
      uint ret = vtfxPINVOKE.GeometryInfoBlock_GeometryCountPerState_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
