using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

// The track builder's saved tracks: up to 10 templates (Template<i>.json in persistentDataPath, the
// JSON form of Session.json), the default tracks, and the nodes and directions of the track on the grid.
public class Track_Managers : MonoBehaviour {

	public static Track_Managers instance;
	internal const int MAX_TEMPLATE = 10;

	// "save the track?" before it is dropped, and the screen that saves it as a template
	public GameObject SaveTrack_Screen;
	public GameObject AddTrack_Screen;

	// a template is on the grid / that template's file was deleted / a template waits to load after SaveTrack_Screen
	public bool IsRoadTemplateActivate;
	public bool IsTemplateDeleted;
	public bool ActivateTemplate;
	public int TemplateIndex;

	// the track's 20 cell sprite ids (GridManager.FatchID), its nodes and directions (PathDraw_Manager.Point, Directions)
	public List<string> Track_SpriteID = new List<string>();
	internal List<string> TrackNodes = new List<string>();
	internal List<string> TrackDirections = new List<string>();

	void Awake () {
		instance = this;
	}

	public void Get_PathNode () {
		// The list is copied so that clearing Point later (Delete_TrackPoints) leaves TrackNodes
		// as it was.
		TrackNodes = new List<string> (PathDraw_Manager.instance.Point);
	}

	public void Get_PathDirection () {
		TrackDirections = new List<string> (PathDraw_Manager.instance.Directions);
	}

	public void Delete_TrackPoints () {
		PathDraw_Manager.instance.Point.Clear ();
		PathDraw_Manager.instance.Directions.Clear ();
		PathDraw_Manager.instance.ActiveSprite.Clear ();
		PathDraw_Manager.instance.Rpoint.Clear ();
		TrackNodes.Clear ();
		TrackDirections.Clear ();
		Track_SpriteID.Clear ();
	}

	// takes the track off the grid, and the start mark off its start cell (PathDraw_Manager.Activate_StartPoint)
	public void Reset_Startpoint () {
		string start = PathDraw_Manager.instance.Startpoint;
		if (!string.IsNullOrEmpty (start)) {
			Transform node = GridManager._Instance.GetRoadBlock (int.Parse (start));
			// The start block must have at least six children, or GetChild throws. The first child
			// of every grandchild that has children is hidden.
			for (int i = 0; i < 6; i++) {
				foreach (Transform c in node.GetChild (i)) {
					if (c.childCount > 0) {
						c.GetChild (0).gameObject.SetActive (false);
					}
				}
			}
		}
		PathDraw_Manager.instance.Startpoint = string.Empty;
		GridManager._Instance.Remove_AllNodeSprites ();
	}

	string TemplatePath (int index) {
		return Application.persistentDataPath + "/Template" + index + ".json";
	}

	/// <summary>
	/// Counts only slots 0 to 9. Slots can have gaps, so the count is not the next free index.
	/// </summary>
	public int Check_Filecount () {
		int count = 0;
		for (int i = 0; i < MAX_TEMPLATE; i++) {
			if (File.Exists (TemplatePath (i))) {
				count++;
			}
		}
		return count;
	}

	public void Read_TrackData (int index) {
		// If the template is missing, no flag changes and the grid keeps its current track.
		if (!File.Exists (TemplatePath (index))) {
			return;
		}
		IsRoadTemplateActivate = true;
		IsTemplateDeleted = false;
		ActivateTemplate = false;
		TemplateIndex = index;
		SessionManager.instance.IsDefaultTrackActivate = false;
		ShowTrack (File.ReadAllText (TemplatePath (index)));
		// ShowTrack draws no hurdles, so only road and bridge cells are ranked.
		TrackRank.instance.CalculateTrackRank (PathDraw_Manager.instance.ActiveSprite.ToArray ());
	}

	// a default track from the game's data (Resources/Track/<name>), kept as Default.json; its json
	internal static string KeepDefaultTrack (string fileName) {
		string json = Resources.Load<TextAsset> ("Track/" + fileName).text;
		// Default.json is overwritten every time. TrackRank reads it while IsDefaultTrackActivate
		// is set.
		File.WriteAllText (Application.persistentDataPath + "/Default.json", json);
		return json;
	}

	public void Read_DefaultTrackData (string fileName) {
		string json = KeepDefaultTrack (fileName);
		IsRoadTemplateActivate = false;
		SessionManager.instance.IsDefaultTrackActivate = true;
		ShowTrack (json);
		TrackRank.instance.CalculateTrackRank (PathDraw_Manager.instance.ActiveSprite.ToArray ());
	}

	public void DeleteFile (int index) {
		File.Delete (TemplatePath (index));
		// Marks the template as deleted when it is the one on the grid. The grid itself is not
		// touched here.
		if (IsRoadTemplateActivate && index == TemplateIndex) {
			IsTemplateDeleted = true;
		}
	}

	// AddTrack_Screen's save button: the track on the grid (its nodes and directions, the sprite ids and
	// hurdle keys GridManager.FatchID gathers) becomes the first free template, then the builder goes on
	// as after SaveTrack_Screen (TrackEditerEvent.Clear_Track)
	public void Save_TrackData () {
		int index = 0;
		// Takes the lowest free slot. With slots 0, 1 and 3 taken, slot 2 is used.
		while (index < MAX_TEMPLATE && File.Exists (TemplatePath (index))) {
			index++;
		}
		// When all 10 slots are taken nothing is saved, but the screen still closes and the track
		// is cleared.
		if (index < MAX_TEMPLATE) {
			SessionManager.instance.KeepTrack ("Template" + index);
		}
		AddTrack_Screen.SetActive (false);
		TrackEditerEvent.instance.Clear_Track ();
	}

	// draws a saved track on the grid, without its hurdles, as the track PathDraw_Manager would have drawn
	internal void ShowTrack (string json) {
		JsonData data = JsonMapper.ToObject (json);
		PathDraw_Manager draw = PathDraw_Manager.instance;
		// The lists are cleared first so that they hold only this track.
		Delete_TrackPoints ();
		for (int i = 0; i < data ["TrackSpriteId"].Count; i++) {
			draw.ActiveSprite.Add (data ["TrackSpriteId"] [i].ToString ());
		}
		for (int i = 0; i < data ["TrackNodes"].Count; i++) {
			draw.Point.Add (data ["TrackNodes"] [i].ToString ());
		}
		for (int i = 0; i < data ["Direction"].Count; i++) {
			draw.Directions.Add (data ["Direction"] [i].ToString ());
		}
		// These copies are taken only after PathDraw_Manager's lists are filled.
		Get_PathNode ();
		Get_PathDirection ();
		GridManager._Instance.Remove_AllNodeSprites ();
		GridManager._Instance.ActiveRoadBlock ();
		draw.NonGridPathCheckers ();
		draw.IsHanddrawn = false;
		// The track needs at least two TrackNodes, otherwise this index throws.
		draw.Startpoint = draw.Point [1];
		draw.StartCoroutine (draw.Activate_StartPoint (0f));
		EventManager.instance.ButtonActivate ();
	}
}
