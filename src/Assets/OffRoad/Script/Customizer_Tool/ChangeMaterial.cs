/*
 * Stores editable color values, default colors, shader property names and materials for road,
 * grass, sand and bridge sides, with no behavior.
 */
using UnityEngine;

public class ChangeMaterial : MonoBehaviour {

	public Color roadColor;
	public Color grassColor;
	public Color sandColor;
	public Color bridgeSideColor;
	/// <summary>
	/// Private without SerializeField, so Unity neither shows nor saves this default in the
	/// Inspector, unlike the other defaults.
	/// </summary>
	private Color roadColorDef;
	public Color grassColorDef;
	public Color sandColorDef;
	public Color bridgeSideDef;
	public string colorPropertyName;
	public string colorPropertyNameGrass;
	public Material roadmat;
	public Material sandMat;
	public Material grassMat;
	public Material bridgeSideMat;

}
