/*
 * Stores a vertical cylinder and tests overlap with a sphere or another cylinder, using a vertical
 * check first and then a horizontal one.
 */
using UnityEngine;

public class Cylinder {
	private Vector3 center;
	private float  rad;
	private float height;
	
	public Cylinder(Vector3 center, float rad, float height) {
		this.center = center;
		this.rad = rad;
		this.height = height;
	}

	// Center を参照
	public Vector3 Center {
		get { return this.center; }
	}
	public float Rad {
		get { return this.rad; }
	}
	public float Height {
		get { return this.height; }
	}


	// 円柱と球が当たっているかどうか
	public bool IsHitSphere(Vector3 pos, float rad) {
		// 高さのチェック
		if( Mathf.Abs(pos.y - this.center.y) > this.height + rad) {
			// Height works as a half-extent: with center y 0, height 2 and rad 0.5, a sphere at y
			// 2.6 is rejected here.
			return false;
		}
		// XZ平面だけのベクトル
		Vector3 dist = pos - this.center;
		dist.y = 0.0f;

		// Squared lengths avoid a square root. A horizontal distance of 3 against radii 1 and 2
		// gives 9 < 9, so touching counts as no hit.
		return dist.sqrMagnitude < (this.rad + rad)*(this.rad + rad);
	}

	// 円柱と円柱が当たっているかどうか
	public bool IsHitCylinder(Vector3 pos, float rad, float height) {
		// 高さのチェック
		if( Mathf.Abs(pos.y - this.center.y) > this.height + height) {
			return false;
		}
		// XZ平面だけのベクトル
		Vector3 dist = pos - this.center;
		dist.y = 0.0f;
		
		return dist.sqrMagnitude < (this.rad + rad)*(this.rad + rad);
	}

	public void SetCenter(Vector3 Pos) {
		this.center = Pos;
	}
}
