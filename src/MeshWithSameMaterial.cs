/*
 * Holds a list of MeshFilter components, starting empty, with no logic.
 */
using UnityEngine;
using System.Collections.Generic;

public class MeshWithSameMaterial {

	public List<MeshFilter> listOfMeshFilter = new List<MeshFilter>();
}
