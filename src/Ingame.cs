public class Ingame
{
    // Road-tile ids, as GridManager.GetId gives them and PathCreater.roadPrefab is indexed:
    // 0 no road, 1-28 single roads (straights, diagonals, curves), 29-98 crossings where one road
    // passes over a bridge (MenuEvent.CheckIsRoad); 29, the straight crossing, bridges the R_L / L_R way.
    public enum NODE_TYPE
    {
        /// <summary>
        /// Only 29 is named; compare tile ids with (int)NODE_TYPE.RIGHT_TO_LEFT_BRDIGE.
        /// </summary>
        RIGHT_TO_LEFT_BRDIGE = 29
    }
}
