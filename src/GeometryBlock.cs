namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;


/**
 * Define the element blocks or parts that makes up geometry
 *
 * If the element blocks are fixed in time they can be defined once
 * and will apply to all states with data.
 *
 * If the geometry consists of different element blocks in
 * different states the element blocks are set for each state.
 */
public class GeometryBlock : Block {
  /// <summary>
  /// Hides the base field. The base class holds the upcast pointer, and this field holds the
  /// GeometryBlock pointer for the GeometryBlock_* calls.
  /// </summary>
  internal new HandleRef swigCPtr;

  public GeometryBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.GeometryBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeometryBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership without deleting. The handle is taken before Dispose zeroes it. Throws if
  /// this wrapper never owned the memory.
  /// </summary>
  public static HandleRef swigRelease(GeometryBlock obj) {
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
  /// Repeat calls find a zero handle and only reach base.Dispose. Ownership is cleared before
  /// delete_GeometryBlock, so the native block is deleted at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_GeometryBlock(swigCPtr);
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
  public GeometryBlock(uint geometryCountPerState) : this(vtfxPINVOKE.new_GeometryBlock(geometryCountPerState), true) {
    // The geometry count per state is fixed here. GeometryCountPerState only reads it back.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Return the number of parts the geometry has at stateIndex
   *
   * \param geometryIndex The index of the geometry
   * \param stateIndex State index
   *
   * \result The number of parts
   */
  public uint partCount(uint geometryIndex, uint stateIndex) {
    // Queries take a state index, a position among StateCount states. The ForState setters take a
    // state id instead, and the two are not interchangeable.
    uint ret = vtfxPINVOKE.GeometryBlock_partCount(swigCPtr, geometryIndex, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * The element blocks
   *
   * \param geometryIndex The index of the geometry
   * \param stateIndex State index
   *
   * \return The element blocks
   */
  public IntArr elementBlockIds(uint geometryIndex, uint stateIndex) {
    // Returns a new IntArr owned by its wrapper.
    IntArr ret = new IntArr(vtfxPINVOKE.GeometryBlock_elementBlockIds(swigCPtr, geometryIndex, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Set the element block ids and part numbers
   *
   * \param geometryIndex The index of the geometry
   * \param elementBlockIds The element block ids
   * \param partIds The part ids
   */
  public bool setElementBlocks(uint geometryIndex, IntArr elementBlockIds, IntArr partIds) {
    // Sets blocks with no state given. According to the class comment, blocks that are fixed in
    // time apply to all states.
    bool ret = vtfxPINVOKE.GeometryBlock_setElementBlocks(swigCPtr, geometryIndex, IntArr.getCPtr(elementBlockIds), IntArr.getCPtr(partIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add an element block id and a part id
   *
   * \param geometryIndex The index of the geometry
   * \param elementBlockId The element block id to add
   * \param partId The part id of the element block
   */
  public bool addElementBlock(uint geometryIndex, int elementBlockId, int partId) {
    bool ret = vtfxPINVOKE.GeometryBlock_addElementBlock(swigCPtr, geometryIndex, elementBlockId, partId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Set the element block ids and part numbers for a state
   *
   * \param geometryIndex The index of the geometry
   * \param elementBlockIds The element block ids
   * \param stateId The id of the state
   * \param partIds The part ids
   */
  public bool setElementBlocksForState(uint geometryIndex, IntArr elementBlockIds, int stateId, IntArr partIds) {
    // stateId is an id, not the index that partCount and elementBlockIds expect.
    bool ret = vtfxPINVOKE.GeometryBlock_setElementBlocksForState(swigCPtr, geometryIndex, IntArr.getCPtr(elementBlockIds), stateId, IntArr.getCPtr(partIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add an element block id and a part id for a state
   *
   * \param geometryIndex The index of the geometry
   * \param elementBlockId The element block id to add
   * \param stateId The id of the state
   * \param partId The part id of the element block
   */
  public bool addElementBlockForState(uint geometryIndex, int elementBlockId, int stateId, int partId) {
    bool ret = vtfxPINVOKE.GeometryBlock_addElementBlockForState(swigCPtr, geometryIndex, elementBlockId, stateId, partId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Check validity of data in the block 
   */
  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.GeometryBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static GeometryBlock castFromBaseClass(Block baseClass) {
    // Returns null when the native cast returns a zero pointer, so check the result before use. A
    // non-null result is a new owning wrapper with its own reference.
    IntPtr cPtr = vtfxPINVOKE.GeometryBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    GeometryBlock ret = null;
    if (cPtr != IntPtr.Zero) {
      ret = new GeometryBlock(cPtr, true);
      ret.addRef();
    }
    return ret;
  }

  /**
   * Return how many geometries are in this geometry block
   *
   * \return How many geometries are in this geometry block
   */
  public uint GeometryCountPerState {
    get {
      uint ret = vtfxPINVOKE.GeometryBlock_GeometryCountPerState_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Return how many states have geometries in this geometry block
   *
   * \return How many states have geometries in this geometry block
   */
  public uint StateCount {
    get {
      uint ret = vtfxPINVOKE.GeometryBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
