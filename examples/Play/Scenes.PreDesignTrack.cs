// The PreDesignTrack scene: the 15 predesigned tracks, each a button (its editor-set On Click loads the track)
// with its lock, rank light and rank bar.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void PreDesignTrack()
    {
        PDTEvent pdt = Script<PDTEvent>("PDT");
        pdt.tempTrack = new GameObject("Tracks").transform;
        for (int i = 0; i < 15; i++)
        {
            GameObject track = Host.Blank(Constant.PD_TRACK[i]);
            track.transform.SetParent(pdt.tempTrack);
            foreach (string part in new[] { "Lock", "Light", "Rank" }) Host.Blank(part).transform.SetParent(track.transform);
            int index = i;
            track.AddComponent<Button>().onClick.AddListener(() => pdt.BtnLoadPredesignTrack(index));
        }
        Sizes(3, "spriteLight");
    }
}
