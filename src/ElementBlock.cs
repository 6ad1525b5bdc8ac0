/*
 * Wraps a native element block object reached through vtfxPINVOKE and keeps the native pointer in
 * a HandleRef that every instance member passes along. After each native call, the wrapper checks
 * vtfxPINVOKE.SWIGPendingException and rethrows any exception the native side left pending, before
 * handing back the result. Ownership of the native object is tracked with swigCMemOwn, inherited
 * from Block: an owning wrapper deletes the native object when disposed, and swigRelease gives
 * that duty to the caller. Elements are written by replacing them with setElements or appending
 * with the add methods, then read back per group index, while the static helpers answer questions
 * about an ElementType without any instance.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from Block and keeps its own pointer to the native ElementBlock, while the base holds
/// the upcast pointer it received from the constructor.
/// </summary>
public class ElementBlock : Block {
  /// <summary>
  /// Pointer to the native ElementBlock used by every instance call here; Dispose replaces it with
  /// a zero handle, so a call after disposal passes a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by ElementBlock_SWIGUpcast rather than cPtr itself,
  /// because the Block part of the native object may sit at a different address. cMemoryOwn decides
  /// whether Dispose deletes the native object. Unlike the public constructor, this one does no
  /// pending-exception check.
  /// </summary>
  public ElementBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.ElementBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls that take an optional ElementBlock get a
  /// null pointer instead of a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(ElementBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native object to the caller, who then becomes responsible for
  /// deleting it. A null argument yields a zero handle. A wrapper that does not own its object
  /// throws ApplicationException and is left unchanged.
  /// </summary>
  public static HandleRef swigRelease(ElementBlock obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is saved first because Dispose overwrites swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing ownership before Dispose makes Dispose skip delete_ElementBlock and only detach
      // the handle, so the returned pointer stays valid.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Locks on the instance so two concurrent Dispose calls cannot both reach delete_ElementBlock.
  /// The zero-handle check makes a second call do nothing at this level, and base.Dispose still
  /// runs each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so it already reads false when base.Dispose
          // runs on the same object.
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ElementBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// Creates a new native block and wraps it as owning (true), so disposing this wrapper deletes
  /// it. The three arguments go to the native constructor unchanged.
  /// </summary>
  public ElementBlock(int blockId, bool withElementIds, bool referNodesByIds) : this(vtfxPINVOKE.new_ElementBlock(blockId, withElementIds, referNodesByIds), true) {
    // The check runs after the chained constructor, so a native failure surfaces as an exception
    // even though the wrapper object was already built.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a plain int that is cast to ElementType without validation. For
  /// example, 3 becomes TRIANGLES, and an int outside 0 to 17 becomes an unnamed enum value.
  /// </summary>
  public ElementType elementGroupType(uint groupIndex) {
    int ret = vtfxPINVOKE.ElementBlock_elementGroupType(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return (ElementType)ret;
  }

  /// <summary>
  /// Asks the native block how many elements the group at groupIndex holds; the result is passed
  /// back unchanged.
  /// </summary>
  public uint elementGroupElementCount(uint groupIndex) {
    uint ret = vtfxPINVOKE.ElementBlock_elementGroupElementCount(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native count of element nodes for the group at groupIndex, as a separate query
  /// from the element count above.
  /// </summary>
  public uint elementGroupElementNodeCount(uint groupIndex) {
    uint ret = vtfxPINVOKE.ElementBlock_elementGroupElementNodeCount(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two IntArr arguments are passed by their native handles, and the bool from the native call
  /// is returned unchanged.
  /// </summary>
  public bool elementGroup(uint groupIndex, IntArr elementNodes, IntArr elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_elementGroup(swigCPtr, groupIndex, IntArr.getCPtr(elementNodes), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as elementGroup, with one IntArr handle for the group's element indices.
  /// </summary>
  public bool elementIndices(uint groupIndex, IntArr elementIndices) {
    bool ret = vtfxPINVOKE.ElementBlock_elementIndices(swigCPtr, groupIndex, IntArr.getCPtr(elementIndices));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The polyhedrons* getters each pass one IntArr handle for the group at groupIndex and return
  /// the native bool. They differ only in which polyhedron count or index list the native call is
  /// asked for.
  /// </summary>
  public bool polyhedronsFaceCounts(uint groupIndex, IntArr faceCounts) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsFaceCounts(swigCPtr, groupIndex, IntArr.getCPtr(faceCounts));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool polyhedronsFaceNodeCounts(uint groupIndex, IntArr faceNodeCounts) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsFaceNodeCounts(swigCPtr, groupIndex, IntArr.getCPtr(faceNodeCounts));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool polyhedronsLocalNodes(uint groupIndex, IntArr localNodes) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsLocalNodes(swigCPtr, groupIndex, IntArr.getCPtr(localNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool polyhedronsElementNodeCounts(uint groupIndex, IntArr elementNodeCounts) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsElementNodeCounts(swigCPtr, groupIndex, IntArr.getCPtr(elementNodeCounts));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a different native entry point than addElements: setElements__SWIG_0 takes an
  /// ElementTypeArr of types with node and id arrays, while addElements takes one ElementType for
  /// the whole call.
  /// </summary>
  public void setElements(ElementTypeArr elementTypes, IntArr elementNodes, IntArr elementIds) {
    vtfxPINVOKE.ElementBlock_setElements__SWIG_0(swigCPtr, ElementTypeArr.getCPtr(elementTypes), IntArr.getCPtr(elementNodes), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two-array form calls its own native overload with no id array at all, rather than passing
  /// a null id handle.
  /// </summary>
  public void setElements(ElementTypeArr elementTypes, IntArr elementNodes) {
    vtfxPINVOKE.ElementBlock_setElements__SWIG_1(swigCPtr, ElementTypeArr.getCPtr(elementTypes), IntArr.getCPtr(elementNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is cast to int for the call, the reverse of elementGroupType, so the int values of
  /// ElementType must match the numbering the native side uses.
  /// </summary>
  public bool addElements(ElementBlock.ElementType elementType, IntArr elementNodes, IntArr elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_0(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElements(ElementBlock.ElementType elementType, IntArr elementNodes) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_1(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here the nodes and ids are not IntArr objects: elementNodes and elementIds are out parameters
  /// handed to the native call by reference, and elementNodeCount is the only length passed in.
  /// </summary>
  public bool addElements(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount, out int elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_2(swigCPtr, (int)elementType, out elementNodes, elementNodeCount, out elementIds);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above without ids, mapped to the native overload __SWIG_3.
  /// </summary>
  public bool addElements(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_3(swigCPtr, (int)elementType, out elementNodes, elementNodeCount);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds one element given an IntArr of its nodes and a single int id, through native overload
  /// __SWIG_0.
  /// </summary>
  public bool addElement(ElementBlock.ElementType elementType, IntArr elementNodes, int elementId) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_0(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), elementId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElement(ElementBlock.ElementType elementType, IntArr elementNodes) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_1(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-element form with nodes passed as an out reference plus count, and an optional trailing
  /// id chosen by overload (__SWIG_2 with id, __SWIG_3 without).
  /// </summary>
  public bool addElement(ElementBlock.ElementType elementType, out int elementNodes, uint count, int elementId) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_2(swigCPtr, (int)elementType, out elementNodes, count, elementId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElement(ElementBlock.ElementType elementType, out int elementNodes, uint count) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_3(swigCPtr, (int)elementType, out elementNodes, count);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes five IntArr descriptions of polyhedrons plus element ids, all passed by handle to native
  /// overload __SWIG_0.
  /// </summary>
  public bool addPolyhedronElements(IntArr elementNodes, IntArr numNodesPerPolyhedron, IntArr numFacesPerPolyhedron, IntArr numNodesPerFace, IntArr globalFaceNodeIndices, IntArr elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addPolyhedronElements__SWIG_0(swigCPtr, IntArr.getCPtr(elementNodes), IntArr.getCPtr(numNodesPerPolyhedron), IntArr.getCPtr(numFacesPerPolyhedron), IntArr.getCPtr(numNodesPerFace), IntArr.getCPtr(globalFaceNodeIndices), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same call without elementIds, mapped to the separate native overload __SWIG_1.
  /// </summary>
  public bool addPolyhedronElements(IntArr elementNodes, IntArr numNodesPerPolyhedron, IntArr numFacesPerPolyhedron, IntArr numNodesPerFace, IntArr globalFaceNodeIndices) {
    bool ret = vtfxPINVOKE.ElementBlock_addPolyhedronElements__SWIG_1(swigCPtr, IntArr.getCPtr(elementNodes), IntArr.getCPtr(numNodesPerPolyhedron), IntArr.getCPtr(numFacesPerPolyhedron), IntArr.getCPtr(numNodesPerFace), IntArr.getCPtr(globalFaceNodeIndices));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw form: each of the five input lists is an out reference followed by its own count, so each
  /// count must describe the list it follows. The trailing elementIds has no count.
  /// </summary>
  public bool addPolyhedronElements(out int elementNodes, uint elementNodesCount, out int numNodesPerPolyhedron, uint numNodesPerPolyhedronCount, out int numFacesPerPolyhedron, uint numFacesPerPolyhedronCount, out int numNodesPerFace, uint numNodesPerFaceCount, out int globalFaceNodeIndices, uint globalFaceNodeIndicesCount, out int elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addPolyhedronElements__SWIG_2(swigCPtr, out elementNodes, elementNodesCount, out numNodesPerPolyhedron, numNodesPerPolyhedronCount, out numFacesPerPolyhedron, numFacesPerPolyhedronCount, out numNodesPerFace, numNodesPerFaceCount, out globalFaceNodeIndices, globalFaceNodeIndicesCount, out elementIds);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same raw form without elementIds, mapped to native overload __SWIG_3.
  /// </summary>
  public bool addPolyhedronElements(out int elementNodes, uint elementNodesCount, out int numNodesPerPolyhedron, uint numNodesPerPolyhedronCount, out int numFacesPerPolyhedron, uint numFacesPerPolyhedronCount, out int numNodesPerFace, uint numNodesPerFaceCount, out int globalFaceNodeIndices, uint globalFaceNodeIndicesCount) {
    bool ret = vtfxPINVOKE.ElementBlock_addPolyhedronElements__SWIG_3(swigCPtr, out elementNodes, elementNodesCount, out numNodesPerPolyhedron, numNodesPerPolyhedronCount, out numFacesPerPolyhedron, numFacesPerPolyhedronCount, out numNodesPerFace, numNodesPerFaceCount, out globalFaceNodeIndices, globalFaceNodeIndicesCount);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides Block's method, so a call through a Block reference still reaches
  /// ElementBlock_checkValidity for this object.
  /// </summary>
  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.ElementBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned IntArr is built with ownership true, so it deletes its native array when
  /// disposed. It is created before the pending check, so on a native error the new wrapper is
  /// dropped unreturned.
  /// </summary>
  public IntArr crossSectionsElementMapping(uint groupIndex) {
    IntArr ret = new IntArr(vtfxPINVOKE.ElementBlock_crossSectionsElementMapping(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning Vec3fArr for the group, following the same creation-then-check order as
  /// crossSectionsElementMapping.
  /// </summary>
  public Vec3fArr crossSectionsDirections(uint groupIndex) {
    Vec3fArr ret = new Vec3fArr(vtfxPINVOKE.ElementBlock_crossSectionsDirections(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as crossSectionsDirections, reading the eccentricity vectors for the group.
  /// </summary>
  public Vec3fArr crossSectionsEccentricities(uint groupIndex) {
    Vec3fArr ret = new Vec3fArr(vtfxPINVOKE.ElementBlock_crossSectionsEccentricities(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The IntArr overloads drop trailing arguments one at a time. This form passes six arrays, the
  /// next drops elementIds, and the one after also drops eccentricities, each calling its own
  /// native overload.
  /// </summary>
  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, IntArr elementNodes, IntArr mappings, Vec3fArr directions, Vec3fArr eccentricities, IntArr elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_0(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), IntArr.getCPtr(mappings), Vec3fArr.getCPtr(directions), Vec3fArr.getCPtr(eccentricities), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, IntArr elementNodes, IntArr mappings, Vec3fArr directions, Vec3fArr eccentricities) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_1(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), IntArr.getCPtr(mappings), Vec3fArr.getCPtr(directions), Vec3fArr.getCPtr(eccentricities));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, IntArr elementNodes, IntArr mappings, Vec3fArr directions) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_2(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), IntArr.getCPtr(mappings), Vec3fArr.getCPtr(directions));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw form: nodes and mappings are out references with counts, and directions and eccentricities
  /// are single Vec3f handles, each followed by its own count.
  /// </summary>
  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount, out int mappings, uint mappingCount, Vec3f directions, uint directionsCount, Vec3f eccentricities, uint eccentricitiesCount, out int elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_3(swigCPtr, (int)elementType, out elementNodes, elementNodeCount, out mappings, mappingCount, Vec3f.getCPtr(directions), directionsCount, Vec3f.getCPtr(eccentricities), eccentricitiesCount, out elementIds);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same raw form without elementIds, mapped to native overload __SWIG_4.
  /// </summary>
  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount, out int mappings, uint mappingCount, Vec3f directions, uint directionsCount, Vec3f eccentricities, uint eccentricitiesCount) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_4(swigCPtr, (int)elementType, out elementNodes, elementNodeCount, out mappings, mappingCount, Vec3f.getCPtr(directions), directionsCount, Vec3f.getCPtr(eccentricities), eccentricitiesCount);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes eccentricities without a count, unlike the longer overloads, through native overload
  /// __SWIG_5.
  /// </summary>
  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount, out int mappings, uint mappingCount, Vec3f directions, uint directionsCount, Vec3f eccentricities) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_5(swigCPtr, (int)elementType, out elementNodes, elementNodeCount, out mappings, mappingCount, Vec3f.getCPtr(directions), directionsCount, Vec3f.getCPtr(eccentricities));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest raw form, with no eccentricities and no ids, mapped to native overload __SWIG_6.
  /// </summary>
  public bool addElementsWithCrossSections(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount, out int mappings, uint mappingCount, Vec3f directions, uint directionsCount) {
    bool ret = vtfxPINVOKE.ElementBlock_addElementsWithCrossSections__SWIG_6(swigCPtr, (int)elementType, out elementNodes, elementNodeCount, out mappings, mappingCount, Vec3f.getCPtr(directions), directionsCount);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The static helpers pass no instance pointer; only the element type travels, as its int value.
  /// </summary>
  public static uint nodesPerElement(ElementType elementType) {
    uint ret = vtfxPINVOKE.ElementBlock_nodesPerElement((int)elementType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side whether the given element type is a volume element; the bool comes back
  /// unchanged.
  /// </summary>
  public static bool isVolumeElement(ElementType elementType) {
    bool ret = vtfxPINVOKE.ElementBlock_isVolumeElement((int)elementType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native count of surfaces for the given element type.
  /// </summary>
  public static uint surfacesPerElement(ElementType elementType) {
    uint ret = vtfxPINVOKE.ElementBlock_surfacesPerElement((int)elementType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning UIntArr for one surface of the element type; the caller is responsible
  /// for disposing it.
  /// </summary>
  public static UIntArr elementSurface(ElementType elementType, uint surfaceIndex) {
    UIntArr ret = new UIntArr(vtfxPINVOKE.ElementBlock_elementSurface((int)elementType, surfaceIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read calls the native getter again, with no cached value, so a read after adding elements
  /// reflects the new state.
  /// </summary>
  public uint ElementCount {
    get {
      uint ret = vtfxPINVOKE.ElementBlock_ElementCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only native count of element nodes across the block, fetched on every access.
  /// </summary>
  public uint ElementNodeCount {
    get {
      uint ret = vtfxPINVOKE.ElementBlock_ElementNodeCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only native count of element groups, fetched on every access.
  /// </summary>
  public uint ElementGroupCount {
    get {
      uint ret = vtfxPINVOKE.ElementBlock_ElementGroupCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only; there is no setter, so the value can only be read back from the native block.
  /// </summary>
  public bool HasElementIds {
    get {
      bool ret = vtfxPINVOKE.ElementBlock_HasElementIds_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only like HasElementIds; the wrapper provides no way to set it.
  /// </summary>
  public bool ReferNodesByIds {
    get {
      bool ret = vtfxPINVOKE.ElementBlock_ReferNodesByIds_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-write. The setter forwards the value to the native block and can throw a pending native
  /// exception, just like the getter.
  /// </summary>
  public int NodeBlockId {
    set {
      vtfxPINVOKE.ElementBlock_NodeBlockId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.ElementBlock_NodeBlockId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-write like NodeBlockId, stored on the native side through its own get and set entry
  /// points.
  /// </summary>
  public int CrossSectionsBlockId {
    set {
      vtfxPINVOKE.ElementBlock_CrossSectionsBlockId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.ElementBlock_CrossSectionsBlockId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Asks the native side to cast the Block pointer. A zero result, for example when the object is
  /// not an element block, gives null instead of a wrapper.
  /// </summary>
  public static ElementBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.ElementBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // A non-null result is wrapped as owning, so disposing it will call delete_ElementBlock.
    ElementBlock ret = (cPtr == IntPtr.Zero) ? null : new ElementBlock(cPtr, true);
    // addRef is called only on a wrapper that was created, since a null result has nothing to
    // reference.
    if (ret != null)
      ret.addRef();
    return ret;
  }

  /// <summary>
  /// Values are implicit and numbered in declaration order, from POINTS = 0 to UNKNOWN_ELEMENT =
  /// 17, and are sent to native code as those ints. Inserting or reordering a member changes the
  /// number sent for every member after it.
  /// </summary>
  public enum ElementType {
    POINTS,
    BEAMS,
    BEAMS_3,
    TRIANGLES,
    TRIANGLES_6,
    QUADS,
    QUADS_8,
    QUADS_9,
    PYRAMIDS,
    PYRAMIDS_13,
    TETRAHEDRONS,
    TETRAHEDRONS_10,
    HEXAHEDRONS,
    HEXAHEDRONS_20,
    PENTAHEDRONS,
    PENTAHEDRONS_15,
    /// <summary>
    /// Polyhedrons are added with addPolyhedronElements and read back with the polyhedrons*
    /// getters, which carry face and node counts per polyhedron.
    /// </summary>
    POLYHEDRONS,
    UNKNOWN_ELEMENT
  }

}

}
