namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;


/**
 * Defines a block of nodes
 *
 * Contains fixed geometry that does not vary in time
 */
public class NodeBlock : Block {
  /// <summary>
  /// Hides the base field and keeps the NodeBlock pointer for the NodeBlock_* calls.
  /// </summary>
  internal new HandleRef swigCPtr;

  public NodeBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.NodeBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NodeBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(NodeBlock obj) {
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
  /// Repeat calls only reach base.Dispose. Ownership is cleared before delete_NodeBlock, so it runs
  /// at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_NodeBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /**
   * Constructor
   *
   * \param blockId The block id
   * \param withNodeIds Specify if the block should use node ids or not
   */
  public NodeBlock(int blockId, bool withNodeIds) : this(vtfxPINVOKE.new_NodeBlock(blockId, withNodeIds), true) {
    // withNodeIds is chosen once here. setNodes and addNode both come in overloads with and
    // without node ids.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Return the number of nodes
   *
   * \return The number of nodes
   */
  public uint NodeCount {
    get {
      uint ret = vtfxPINVOKE.NodeBlock_NodeCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Return the node ids 
   *
   * \return The node ids
   */
  public IntArr nodeIds() {
    // Returns a new IntArr owned by its wrapper.
    IntArr ret = new IntArr(vtfxPINVOKE.NodeBlock_nodeIds(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Return node coordinates
   *
   * \return The node coordinates
   */
  public Vec3fArr nodes() {
    // Returns a new Vec3fArr owned by its wrapper.
    Vec3fArr ret = new Vec3fArr(vtfxPINVOKE.NodeBlock_nodes(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Set the node coordinates and node ids
   *
   * \param coordinates The node coordinates
   * \param nodeIds The node ids
   */
  public bool setNodes(FloatArr coordinates, IntArr nodeIds) {
    // This overload takes coordinates as plain floats. The Vec3fArr overloads take them as
    // vectors.
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_0(swigCPtr, FloatArr.getCPtr(coordinates), IntArr.getCPtr(nodeIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Set the node coordinates
   *
   * \param coordinates The node coordinates
   */
  public bool setNodes(FloatArr coordinates) {
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_1(swigCPtr, FloatArr.getCPtr(coordinates));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Set the node coordinates and node ids
   *
   * \param coordinates The node coordinates
   * \param nodeIds The node ids
   */
  public bool setNodes(Vec3fArr coordinates, IntArr nodeIds) {
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_2(swigCPtr, Vec3fArr.getCPtr(coordinates), IntArr.getCPtr(nodeIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Set the node coordinates
   *
   * \param coordinates The node coordinates
   */
  public bool setNodes(Vec3fArr coordinates) {
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_3(swigCPtr, Vec3fArr.getCPtr(coordinates));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Allocate memory for a number of nodes. Useful when adding node using addNode methods.
   *
   * \numNodes The number of memory space to allocate
   */
  public bool allocateNodes(uint numNodes) {
    // Reserve space first when nodes are added one at a time with addNode.
    bool ret = vtfxPINVOKE.NodeBlock_allocateNodes(swigCPtr, numNodes);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add a node with coordinates 
   *
   * \param x The x coordinate
   * \param y The y coordinate
   * \param z The z coordinate
   * \param nodeId The node id
   */
  public bool addNode(float x, float y, float z, int nodeId) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_0(swigCPtr, x, y, z, nodeId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add a node with coordinates 
   *
   * \param x The x coordinate
   * \param y The y coordinate
   * \param z The z coordinate
   */
  public bool addNode(float x, float y, float z) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_1(swigCPtr, x, y, z);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add a node with coordinates 
   *
   * \param node The node coordinates
   * \param nodeId The node id
   */
  public bool addNode(Vec3f node, int nodeId) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_2(swigCPtr, Vec3f.getCPtr(node), nodeId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add a node with coordinates 
   *
   * \param node The node coordinates
   */
  public bool addNode(Vec3f node) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_3(swigCPtr, Vec3f.getCPtr(node));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get the index of the node with nodeId
   *
   * \param nodeId The id of the node
   *
   * \return If found, index is larger or equal to zero
   */
  public int nodeIndex(int nodeId) {
    // A negative result means no node has this id. Check it before using it as an index.
    int ret = vtfxPINVOKE.NodeBlock_nodeIndex(swigCPtr, nodeId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static NodeBlock castFromBaseClass(Block baseClass) {
    // Returns null when the native cast returns a zero pointer. Otherwise the result is an owning
    // wrapper with its own reference.
    IntPtr cPtr = vtfxPINVOKE.NodeBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    NodeBlock ret = null;
    if (cPtr != IntPtr.Zero) {
      ret = new NodeBlock(cPtr, true);
      ret.addRef();
    }
    return ret;
  }

}

}
