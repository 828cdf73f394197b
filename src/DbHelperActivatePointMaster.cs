/*
 * Loads every activate point master row once at construction and answers queries by filtering that
 * cached list.
 */
using System.Collections.Generic;
using System.Linq;


public class DbHelperActivatePointMaster : DbHelper<DbHelperActivatePointMaster> {

    private List<MActivatePointMaster> activatePointList;
    
	public DbHelperActivatePointMaster() {
				GetMActivatePointMasterList();
	}

	private void GetMActivatePointMasterList() {
		activatePointList = GetMasterAll<MActivatePointMaster>(SAOC_DB.gamemaster);
	}

    /// <summary>
    /// Each argument left null is ignored and every given one must match, so passing only
    /// area_masterid 3 returns all rows with area 3, and passing nothing returns every non-null
    /// row; the result is always a new list.
    /// </summary>
    public List<MActivatePointMaster> GetMActivatePointMaster(uint? activate_masterid = null, uint? area_masterid = null, uint? player_pop_id = null, uint? condition_masterid = null, int? view_flag = null)
    {
		return activatePointList
            .Where(x => x != null
                && (!activate_masterid.HasValue || activate_masterid.Value.Equals(x.activate_masterid))
                && (!area_masterid.HasValue || area_masterid.Value.Equals(x.area_masterid))
                && (!player_pop_id.HasValue || player_pop_id.Value.Equals(x.player_pop_id))
                && (!condition_masterid.HasValue || condition_masterid.Value.Equals(x.condition_masterid))
                && (!view_flag.HasValue || view_flag.Value.Equals(x.view_flag)))
			.ToList();
    }
}
