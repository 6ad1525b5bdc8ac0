/*
 * Wraps a native set block, a collection of items split into SetItemGroup objects and referenced
 * either by id or by index as chosen at construction. Items are added one at a time or in bulk to
 * the group named by itemGroupId, or whole groups are added with addItemGroup. itemGroup fetches a
 * group by position. The set's id, name and item type are read and written through properties,
 * while the item and group counts are read-only. Each call passes swigCPtr to vtfxPINVOKE and then
 * rethrows any exception the native side left pending.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class SetBlock : Block {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by SetBlock_SWIGUpcast, and this class keeps the
  /// unconverted one. cMemoryOwn decides whether Dispose deletes.
  /// </summary>
  public SetBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.SetBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SetBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns the memory. It clears ownership before Dispose so nothing is
  /// deleted, then returns the saved pointer to the new owner.
  /// </summary>
  public static HandleRef swigRelease(SetBlock obj) {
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

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before delete_SetBlock and the handle is zeroed afterwards, so a
    // repeated call deletes nothing. The base Dispose always runs.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_SetBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Only ELEMENT has an explicit value, so the rest count up from it: ELEMENT_FACE is 1,
  /// ELEMENT_EDGE is 2, ELEMENT_NODE is 3, NODE is 4 and UNKNOWN_ITEM_TYPE is 5. Inserting a member
  /// shifts every later number. These numbers do not line up with ResultBlock.ResultMapping, where
  /// 4 means ELEMENT_FACE_MAPPING.
  /// </summary>
  public enum ItemType {
    ELEMENT = 0,
    ELEMENT_FACE,
    ELEMENT_EDGE,
    ELEMENT_NODE,
    NODE,
    UNKNOWN_ITEM_TYPE
  }

  /// <summary>
  /// itemsReferencedByIds is fixed here and read back through ItemsReferencedById. The new wrapper
  /// owns the native object.
  /// </summary>
  public SetBlock(int blockId, bool itemsReferencedByIds) : this(vtfxPINVOKE.new_SetBlock(blockId, itemsReferencedByIds), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer yields null. A non-zero pointer is wrapped as owner and addRef is called before
  /// the group is returned.
  /// </summary>
  public SetItemGroup itemGroup(uint index) {
    IntPtr cPtr = vtfxPINVOKE.SetBlock_itemGroup(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    SetItemGroup ret = (cPtr == IntPtr.Zero) ? null : new SetItemGroup(cPtr, true);
    if (ret != null) ret.addRef();
    return ret;
  }

  /// <summary>
  /// The bool carries the native result and is not raised as an exception.
  /// </summary>
  public bool addItemGroup(SetItemGroup itemGroup) {
    bool ret = vtfxPINVOKE.SetBlock_addItemGroup(swigCPtr, SetItemGroup.getCPtr(itemGroup));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// itemGroupId picks the group that receives the item.
  /// </summary>
  public void addItem(int itemIdOrIndex, int itemGroupId) {
    vtfxPINVOKE.SetBlock_addItem(swigCPtr, itemIdOrIndex, itemGroupId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addItems(out int itemIndicesOrIds, uint itemCount, int itemGroupId) {
    vtfxPINVOKE.SetBlock_addItems(swigCPtr, out itemIndicesOrIds, itemCount, itemGroupId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native cast yields null. Otherwise the wrapper is created as owner and
  /// addRef is called before it is returned.
  /// </summary>
  public static SetBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.SetBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    SetBlock ret = (cPtr == IntPtr.Zero) ? null : new SetBlock(cPtr, true);
    if (ret != null) ret.addRef();
    return ret;
  }

  /// <summary>
  /// Crosses the boundary as an int. For example, setting NODE sends 4, and an int outside 0 to 5
  /// reads back as an unnamed ItemType.
  /// </summary>
  public ItemType SetItemType {
    set {
      vtfxPINVOKE.SetBlock_SetItemType_set(swigCPtr, (int)value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.SetBlock_SetItemType_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return (ItemType)ret;
    } 
  }

  public int SetId {
    set {
      vtfxPINVOKE.SetBlock_SetId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.SetBlock_SetId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Str SetName {
    set {
      vtfxPINVOKE.SetBlock_SetName_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // A zero pointer from native code becomes null. Otherwise the name is wrapped as owner.
      IntPtr cPtr = vtfxPINVOKE.SetBlock_SetName_get(swigCPtr);
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only. Groups are counted separately by ItemGroupCount.
  /// </summary>
  public uint TotalItemCount {
    get {
      uint ret = vtfxPINVOKE.SetBlock_TotalItemCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint ItemGroupCount {
    get {
      uint ret = vtfxPINVOKE.SetBlock_ItemGroupCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool ItemsReferencedById {
    get {
      bool ret = vtfxPINVOKE.SetBlock_ItemsReferencedById_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
