// The PlanetView scene: the five arenas' planets (PlanetScreen) and the player's arena planet (PlanetManager).
using UnityEngine;

public static partial class Scenes
{
    static void PlanetView()
    {
        PlanetScreen screen = Script<PlanetScreen>("PlanetScreen");
        screen.tempPlanet = new GameObject("Planets").transform;
        Transform planet = Script<PlanetManager>("Planet").transform;
        foreach (string arena in Constant.ARENA_TITLE)
        {
            // a planet: 3 its lock, 4 its button with 0 the button's text and 1 the trophies needed (hidden)
            Transform card = Host.Blank(arena).transform;
            card.SetParent(screen.tempPlanet);
            card.GetChild(4).GetChild(1).gameObject.SetActive(false);
            GameObject shown = Host.Blank(arena);
            shown.transform.SetParent(planet);
            shown.SetActive(false);
        }
    }
}
