/*
 * Builds a vertically draggable panel of rows for the current level, each row showing a number
 * computed by fight from the HP, Attack and Defind values on GameController. OnEnable moves the
 * panel to (0,0,1), fills the text meshes T21 to T44 with fight results for entries 21 to 44, then
 * activates the M objects listed for GameController.levelnumber and stacks them 160 units apart. A
 * coroutine started from Update drags the panel on y within 0 to 840 while the left button is
 * held. OnDisable puts every M object back at (0,115,1) and hides it, and the next OnEnable's
 * layout starts from that state.
 */
using UnityEngine;
using System.Collections;

public class BookController : MonoBehaviour {
	/// <summary>
	/// Each Mnn object is a row that OnEnable may show, and each Tnn is the text mesh that receives
	/// fight(..., nn). Pairs share a number from 21 to 44, and the number is the MonsterNum that
	/// fight switches on. All 48 references must be set, because OnEnable and OnDisable touch every
	/// one of them.
	/// </summary>
	public GameObject M21;
	public tk2dTextMesh T21;
	public GameObject M22;
	public tk2dTextMesh T22;
	public GameObject M23;
	public tk2dTextMesh T23;
	public GameObject M24;
	public tk2dTextMesh T24;
	public GameObject M25;
	public tk2dTextMesh T25;
	public GameObject M26;
	public tk2dTextMesh T26;
	public GameObject M27;
	public tk2dTextMesh T27;
	public GameObject M28;
	public tk2dTextMesh T28;
	public GameObject M29;
	public tk2dTextMesh T29;
	public GameObject M30;
	public tk2dTextMesh T30;
	public GameObject M31;
	public tk2dTextMesh T31;
	public GameObject M32;
	public tk2dTextMesh T32;
	public GameObject M33;
	public tk2dTextMesh T33;
	public GameObject M34;
	public tk2dTextMesh T34;
	public GameObject M35;
	public tk2dTextMesh T35;
	public GameObject M36;
	public tk2dTextMesh T36;
	public GameObject M37;
	public tk2dTextMesh T37;
	public GameObject M38;
	public tk2dTextMesh T38;
	public GameObject M39;
	public tk2dTextMesh T39;
	public GameObject M40;
	public tk2dTextMesh T40;
	public GameObject M41;
	public tk2dTextMesh T41;
	public GameObject M42;
	public tk2dTextMesh T42;
	public GameObject M43;
	public tk2dTextMesh T43;
	public GameObject M44;
	public tk2dTextMesh T44;

	private void OnEnable () {
		// The panel is moved back to its base position on every enable, so a drag from an earlier
		// showing does not carry over.
		this.transform.position = new Vector3(0f, 0f, 1f);
		// All 24 texts are filled on every enable, even for rows the level below keeps hidden, so
		// the numbers reflect GameController's stats at the moment the panel opens.
		T21.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 21);
		T22.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 22);
		T23.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 23);
		T24.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 24);
		T25.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 25);
		T26.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 26);
		T27.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 27);
		T28.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 28);
		T29.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 29);
		T30.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 30);
		T31.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 31);
		T32.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 32);
		T33.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 33);
		T34.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 34);
		T35.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 35);
		T36.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 36);
		T37.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 37);
		T38.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 38);
		T39.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 39);		
		T40.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 40);		
		T41.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 41);		
		T42.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 42);		
		T43.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 43);		
		T44.text = ""+this.fight(GameController.HP, GameController.Attack, GameController.Defind, 44);		
		// The level checks are independent ifs with distinct values, so at most one block runs.
		// Levels 0, 15 and 18, and any level not listed, show no rows.
		if (GameController.levelnumber==0) {
		}	
		// Every level block follows the same pattern. It activates its rows, reads the first row's
		// current position as an anchor, and steps 160 units down for each further row in the
		// order written. The rows therefore line up in placement order, not in numeric or
		// activation order.
		if (GameController.levelnumber==1) {
			//调整数值图位置	
			M21.SetActive(true);
			M22.SetActive(true);
			M23.SetActive(true);
			M24.SetActive(true);
			M25.SetActive(true);
			M26.SetActive(true);
			M28.SetActive(true);
			// The anchor row is not moved. After an OnDisable it sits at y 115, so for level 1 the
			// rows fall at 115, -45, -205, -365, -525, -685 and -845, with M28 last.
			Vector3 temp = M21.transform.position;
			temp.y -= 160;
			M22.transform.position = temp;
			temp.y -= 160;
			M23.transform.position = temp;
			temp.y -= 160;
			M24.transform.position = temp;
			temp.y -= 160;
			M25.transform.position = temp;
			temp.y -= 160;
			M26.transform.position = temp;
			temp.y -= 160;
			M28.transform.position = temp;
		}
		// Two rows: M39 is placed 160 below M38, so it sits at y -45 when M38 is at 115.
		if (GameController.levelnumber==2) {
			M38.SetActive(true);
			M39.SetActive(true);
			
			Vector3 temp = M38.transform.position;
			temp.y -= 160;
			M39.transform.position = temp;
		}		
		// M29 is activated before M28 here, but M28 is placed first, so M28 becomes the fifth row
		// and M29 the sixth.
		if (GameController.levelnumber==3) {
			//调整数值图位置							
			M21.SetActive(true);
			M22.SetActive(true);
			M23.SetActive(true);
			M24.SetActive(true);
			M29.SetActive(true);
			M28.SetActive(true);
			Vector3 temp = M21.transform.position;
			temp.y -= 160;
			M22.transform.position = temp;
			temp.y -= 160;
			M23.transform.position = temp;
			temp.y -= 160;
			M24.transform.position = temp;
			temp.y -= 160;
			M28.transform.position = temp;
			temp.y -= 160;
			M29.transform.position = temp;			
		}	
		// Eight rows are anchored on M22. The last, M34, ends 7 × 160 = 1120 units below the
		// anchor, at y -1005 from a y 115 anchor.
		if (GameController.levelnumber==4) {
			//调整数值图位置						
			M22.SetActive(true);
			M23.SetActive(true);
			M24.SetActive(true);
			M25.SetActive(true);
			M29.SetActive(true);
			M31.SetActive(true);
			M32.SetActive(true);
			M34.SetActive(true);
			Vector3 temp = M22.transform.position;
			temp.y -= 160;
			M23.transform.position = temp;
			temp.y -= 160;
			M24.transform.position = temp;
			temp.y -= 160;
			M25.transform.position = temp;
			temp.y -= 160;
			M29.transform.position = temp;
			temp.y -= 160;
			M31.transform.position = temp;
			temp.y -= 160;
			M32.transform.position = temp;
			temp.y -= 160;
			M34.transform.position = temp;
		}
		// This block tests level 6 before the block for level 5. Because each level value matches
		// only one block, the order of these blocks has no effect.
		if (GameController.levelnumber==6) {
			//调整数值图位置						
			M26.SetActive(true);
			M29.SetActive(true);
			M30.SetActive(true);
			M31.SetActive(true);
			M33.SetActive(true);
			M42.SetActive(true);							
			Vector3 temp = M26.transform.position;
			temp.y -= 160;
			M29.transform.position = temp;
			temp.y -= 160;
			M30.transform.position = temp;
			temp.y -= 160;
			M31.transform.position = temp;
			temp.y -= 160;
			M33.transform.position = temp;
			temp.y -= 160;
			M42.transform.position = temp;
		}	
		if (GameController.levelnumber==5) {
			//调整数值图位置
			M23.SetActive(true);
			M24.SetActive(true);
			M25.SetActive(true);
			M26.SetActive(true);
			M29.SetActive(true);
			M31.SetActive(true);
			M34.SetActive(true);								
			Vector3 temp = M23.transform.position;
			temp.y -= 160;
			M24.transform.position = temp;
			temp.y -= 160;
			M25.transform.position = temp;
			temp.y -= 160;
			M26.transform.position = temp;
			temp.y -= 160;
			M29.transform.position = temp;
			temp.y -= 160;
			M31.transform.position = temp;
			temp.y -= 160;
			M34.transform.position = temp;	
		}
		if (GameController.levelnumber==7) {
			//调整数值图位置
			M27.SetActive(true);
			M29.SetActive(true);
			M39.SetActive(true);												
			Vector3 temp = M27.transform.position;
			temp.y -= 160;
			M29.transform.position = temp;
			temp.y -= 160;
			M39.transform.position = temp;
		}		
		// M30 is activated first but is not the anchor. The stack starts at M23, and M30 is placed
		// third below it, after M24 and M25.
		if (GameController.levelnumber==8) {
			//调整数值图位置
			M30.SetActive(true);								
			M23.SetActive(true);
			M24.SetActive(true);
			M25.SetActive(true);
			M31.SetActive(true);
			M34.SetActive(true);
			M38.SetActive(true);
			M42.SetActive(true);
			Vector3 temp = M23.transform.position;
			temp.y -= 160;
			M24.transform.position = temp;
			temp.y -= 160;
			M25.transform.position = temp;
			temp.y -= 160;
			M30.transform.position = temp;
			temp.y -= 160;
			M31.transform.position = temp;
			temp.y -= 160;
			M34.transform.position = temp;
			temp.y -= 160;	
			M38.transform.position = temp;	
			temp.y -= 160;						
			M42.transform.position = temp;						
		}	
		if (GameController.levelnumber==9) {
			//调整数值图位置																			
			M25.SetActive(true);
			M27.SetActive(true);
			M31.SetActive(true);
			M32.SetActive(true);
			M33.SetActive(true);							
			Vector3 temp = M25.transform.position;
			temp.y -= 160;
			M27.transform.position = temp;
			temp.y -= 160;
			M31.transform.position = temp;
			temp.y -= 160;
			M32.transform.position = temp;
			temp.y -= 160;
			M33.transform.position = temp;		
		}				
		if (GameController.levelnumber==10) {
			//调整数值图位置
			M25.SetActive(true);
			M26.SetActive(true);
			M27.SetActive(true);
			M31.SetActive(true);
			M33.SetActive(true);							
			Vector3 temp = M25.transform.position;
			temp.y -= 160;
			M26.transform.position = temp;
			temp.y -= 160;
			M27.transform.position = temp;
			temp.y -= 160;
			M31.transform.position = temp;
			temp.y -= 160;
			M33.transform.position = temp;			
		}
		// The anchor is M27, even though it is activated after M34 to M36. M34 therefore lands 160
		// below M27, not at the anchor spot.
		if (GameController.levelnumber==11) {
			M34.SetActive(true);
			M35.SetActive(true);
			M36.SetActive(true);
			M27.SetActive(true);
			M38.SetActive(true);
						
			Vector3 temp = M27.transform.position;
			temp.y -= 160;
			M34.transform.position = temp;
			temp.y -= 160;
			M35.transform.position = temp;
			temp.y -= 160;
			M36.transform.position = temp;
			temp.y -= 160;
			M38.transform.position = temp;			
		}
		if (GameController.levelnumber==12) {
			M34.SetActive(true);
			M35.SetActive(true);
			M36.SetActive(true);
			M37.SetActive(true);
			M38.SetActive(true);
			M39.SetActive(true);						
			Vector3 temp = M34.transform.position;
			temp.y -= 160;
			M35.transform.position = temp;
			temp.y -= 160;
			M36.transform.position = temp;
			temp.y -= 160;
			M37.transform.position = temp;
			temp.y -= 160;
			M38.transform.position = temp;	
			temp.y -= 160;
			M39.transform.position = temp;			
		}
		if (GameController.levelnumber==13) {
			M34.SetActive(true);
			M35.SetActive(true);
			M36.SetActive(true);
			M37.SetActive(true);
			M39.SetActive(true);						
			Vector3 temp = M34.transform.position;
			temp.y -= 160;
			M35.transform.position = temp;
			temp.y -= 160;
			M36.transform.position = temp;
			temp.y -= 160;
			M37.transform.position = temp;
			temp.y -= 160;
			M39.transform.position = temp;		
		}
		if (GameController.levelnumber==14) {
			M34.SetActive(true);
			M35.SetActive(true);
			M36.SetActive(true);
			M37.SetActive(true);
			M39.SetActive(true);
			M41.SetActive(true);						
			Vector3 temp = M34.transform.position;
			temp.y -= 160;
			M35.transform.position = temp;
			temp.y -= 160;
			M36.transform.position = temp;
			temp.y -= 160;
			M37.transform.position = temp;
			temp.y -= 160;
			M39.transform.position = temp;		
			temp.y -= 160;
			M41.transform.position = temp;		
		}
		if (GameController.levelnumber==15) {
		}
		// A single row needs no stacking, so M40 stays where OnDisable left it.
		if (GameController.levelnumber==16) {
			M40.SetActive(true);
		}
		if (GameController.levelnumber==17) {
			M34.SetActive(true);
			M35.SetActive(true);
			M36.SetActive(true);
			M37.SetActive(true);
			M38.SetActive(true);
			M39.SetActive(true);
			M41.SetActive(true);
			M42.SetActive(true);						
			Vector3 temp = M34.transform.position;
			temp.y -= 160;
			M35.transform.position = temp;
			temp.y -= 160;
			M36.transform.position = temp;
			temp.y -= 160;
			M37.transform.position = temp;
			temp.y -= 160;
			M38.transform.position = temp;
			temp.y -= 160;
			M39.transform.position = temp;
			temp.y -= 160;
			M41.transform.position = temp;
			temp.y -= 160;
			M42.transform.position = temp;
		}	
		if (GameController.levelnumber==18) {
		}
		if (GameController.levelnumber==19) {
			M40.SetActive(true);
			M43.SetActive(true);
			Vector3 temp = M40.transform.position;
			temp.y -= 160;
			M43.transform.position = temp;
		}
		if (GameController.levelnumber==20) {
			M35.SetActive(true);
			M36.SetActive(true);
			M37.SetActive(true);
			M41.SetActive(true);
			Vector3 temp = M35.transform.position;
			temp.y -= 160;
			M36.transform.position = temp;
			temp.y -= 160;
			M37.transform.position = temp;
			temp.y -= 160;
			M41.transform.position = temp;
		}	
		// Level 21 shows only M44, at its reset position.
		if (GameController.levelnumber==21) {
			M44.SetActive(true);
		}
	}

	/// <summary>
	/// Returns a number for one of 24 entries, chosen by MonsterNum from 21 to 44, or 0 for any
	/// other MonsterNum. Every entry uses the same three-way rule with its own constants X, k and
	/// m. If Attack ≤ k, the result is 999999. If Attack is in (k, k+X) and Defind &lt; m, the
	/// result is (ceil(X / (Attack − k)) − 1) × (m − Defind). Otherwise it is 0. The three
	/// conditions in each entry are mutually exclusive, so the order inside an entry does not
	/// matter.
	/// </summary>
	private int fight(int HP, int Attack, int Defind, int MonsterNum){
        // The value stays 0 when MonsterNum matches no entry.
        int SurplusHP = 0;
        if (MonsterNum == 21) {
            // Entry 21 uses X=50, k=1, m=20. With Attack 10 and Defind 10: 50 / 9 ≈ 5.56, ceil
            // gives 6, minus 1 gives 5, and 5 × (20 − 10) = 50. The lower bound Attack > k keeps
            // the divisor positive, so there is no division by zero.
            if (Attack > 1 && Attack < 51 && Defind < 20) {
                // Converting Attack to double makes the division real-valued so Ceiling can round
                // up. With int operands, 50 / 9 would truncate to 5 first. Because Attack − k < X
                // in this branch, the quotient exceeds 1, the ceiling is at least 2, and the
                // result is never negative.
                SurplusHP = ((int)(System.Math.Ceiling(50 / (System.Convert.ToDouble(Attack) - 1)) - 1)) * (20 - Defind);
            }
            // && binds tighter than ||, so this reads as (Attack in range and Defind ≥ 20) or
            // Attack ≥ 51. At Attack 51 the formula would give ceil(50/50) − 1 = 0 anyway, so the
            // upper bound does not change the value at the edge. The Defind clause keeps the
            // result at 0 instead of a negative product.
            if (Attack > 1 && Attack < 51 && Defind >= 20 || Attack >= 51) {
                SurplusHP = 0;
            }
            // This covers a divisor of zero or less, which the formula branch excludes, and yields
            // the fixed value 999999.
            if (Attack <= 1) {
                SurplusHP = 999999;
            }
        }        
        // Entry 22 is the same rule with X=70, k=2 and m=25. For example, Attack 37 and Defind 5
        // give (ceil(70/35) − 1) × 20 = 20.
        if (MonsterNum == 22) {
            if (Attack > 2 && Attack < 72 && Defind < 25) {
                SurplusHP = ((int)(System.Math.Ceiling(70 / (System.Convert.ToDouble(Attack) - 2)) - 1)) * (25 - Defind);
            }
            if (Attack > 2 && Attack < 72 && Defind >= 25 || Attack >= 72) {
                SurplusHP = 0;
            }
            if (Attack <= 2) {
                SurplusHP = 999999;
            }
        }       
        if (MonsterNum == 23) {
            if (Attack > 10 && Attack < 210 && Defind < 35) {
                SurplusHP = ((int)(System.Math.Ceiling(200 / (System.Convert.ToDouble(Attack) - 10)) - 1)) * (35 - Defind);
            }
            if (Attack > 10 && Attack < 210 && Defind >= 35 || Attack >= 210) {
                SurplusHP = 0;
            }
            if (Attack <= 10) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 24) {
            if (Attack > 5 && Attack < 105 && Defind < 25) {
                SurplusHP = ((int)(System.Math.Ceiling(100 / (System.Convert.ToDouble(Attack) - 5)) - 1)) * (25 - Defind);
            }
            if (Attack > 5 && Attack < 105 && Defind >= 25 || Attack >= 105) {
                SurplusHP = 0;
            }
            if (Attack <= 5) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 25) {
            if (Attack > 45 && Attack < 345 && Defind < 75) {
                SurplusHP = ((int)(System.Math.Ceiling(300 / (System.Convert.ToDouble(Attack) - 45)) - 1)) * (75 - Defind);
            }
            if (Attack > 45 && Attack < 345 && Defind >= 75 || Attack >= 345) {
                SurplusHP = 0;
            }
            if (Attack <= 45) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 26) {
            if (Attack > 25 && Attack < 150 && Defind < 50) {
                SurplusHP = ((int)(System.Math.Ceiling(125 / (System.Convert.ToDouble(Attack) - 25)) - 1)) * (50 - Defind);
            }
            if (Attack > 25 && Attack < 150 && Defind >= 50 || Attack >= 150) {
                SurplusHP = 0;
            }
            if (Attack <= 25) {
                SurplusHP = 999999;
            }
        }
        // Entry 27 uses X=900, k=330 and m=450. With Attack 630 and Defind 50: 900 / 300 = 3, so
        // (3 − 1) × 400 = 800.
        if (MonsterNum == 27) {
            if (Attack > 330 && Attack < 1230 && Defind < 450) {
                SurplusHP = ((int)(System.Math.Ceiling(900 / (System.Convert.ToDouble(Attack) - 330)) - 1)) * (450 - Defind);
            }
            if (Attack > 330 && Attack < 1230 && Defind >= 450 || Attack >= 1230) {
                SurplusHP = 0;
            }
            if (Attack <= 330) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 28) {
            if (Attack > 5 && Attack < 115 && Defind < 25) {
                SurplusHP = ((int)(System.Math.Ceiling(110 / (System.Convert.ToDouble(Attack) - 5)) - 1)) * (25 - Defind);
            }
            if (Attack > 5 && Attack < 115 && Defind >= 25 || Attack >= 115) {
                SurplusHP = 0;
            }
            if (Attack <= 5) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 29) {
            if (Attack > 20 && Attack < 170 && Defind < 40) {
                SurplusHP = ((int)(System.Math.Ceiling(150 / (System.Convert.ToDouble(Attack) - 20)) - 1)) * (40 - Defind);
            }
            if (Attack > 20 && Attack < 170 && Defind >= 40 || Attack >= 170) {
                SurplusHP = 0;
            }
            if (Attack <= 20) {
                SurplusHP = 999999;
            }
        }        
        // Entry 30 uses X=100, k=110 and m=200. Attack 160 gives ceil(100/50) − 1 = 1, so the
        // result is simply 200 − Defind.
        if (MonsterNum == 30) {
            if (Attack > 110 && Attack < 210 && Defind < 200) {
                SurplusHP = ((int)(System.Math.Ceiling(100 / (System.Convert.ToDouble(Attack) - 110)) - 1)) * (200 - Defind);
            }
            if (Attack > 110 && Attack < 210 && Defind >= 200 || Attack >= 210) {
                SurplusHP = 0;
            }
            if (Attack <= 110) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 31) {
            if (Attack > 70 && Attack < 320 && Defind < 120) {
                SurplusHP = ((int)(System.Math.Ceiling(250 / (System.Convert.ToDouble(Attack) - 70)) - 1)) * (120 - Defind);
            }
            if (Attack > 70 && Attack < 320 && Defind >= 120 || Attack >= 320) {
                SurplusHP = 0;
            }
            if (Attack <= 70) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 32) {
            if (Attack > 260 && Attack < 760 && Defind < 400) {
                SurplusHP = ((int)(System.Math.Ceiling(500 / (System.Convert.ToDouble(Attack) - 260)) - 1)) * (400 - Defind);
            }
            if (Attack > 260 && Attack < 760 && Defind >= 400 || Attack >= 760) {
                SurplusHP = 0;
            }
            if (Attack <= 260) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 33) {
            if (Attack > 65 && Attack < 565 && Defind < 115) {
                SurplusHP = ((int)(System.Math.Ceiling(500 / (System.Convert.ToDouble(Attack) - 65)) - 1)) * (115 - Defind);
            }
            if (Attack > 65 && Attack < 565 && Defind >= 115 || Attack >= 565) {
                SurplusHP = 0;
            }
            if (Attack <= 65) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 34) {
            if (Attack > 100 && Attack < 900 && Defind < 250) {
                SurplusHP = ((int)(System.Math.Ceiling(800 / (System.Convert.ToDouble(Attack) - 100)) - 1)) * (250 - Defind);
            }
            if (Attack > 100 && Attack < 900 && Defind >= 250 || Attack >= 900) {
                SurplusHP = 0;
            }
            if (Attack <= 100) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 35) {
            if (Attack > 400 && Attack < 1650 && Defind < 500) {
                SurplusHP = ((int)(System.Math.Ceiling(1250 / (System.Convert.ToDouble(Attack) - 400)) - 1)) * (500 - Defind);
            }
            if (Attack > 400 && Attack < 1650 && Defind >= 500 || Attack >= 1650) {
                SurplusHP = 0;
            }
            if (Attack <= 400) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 36) {
            if (Attack > 590 && Attack < 2590 && Defind < 680) {
                SurplusHP = ((int)(System.Math.Ceiling(2000 / (System.Convert.ToDouble(Attack) - 590)) - 1)) * (680 - Defind);
            }
            if (Attack > 590 && Attack < 2590 && Defind >= 680 || Attack >= 2590) {
                SurplusHP = 0;
            }
            if (Attack <= 590) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 37) {
            if (Attack > 1133 && Attack < 4466 && Defind < 1200) {
                SurplusHP = ((int)(System.Math.Ceiling(3333 / (System.Convert.ToDouble(Attack) - 1133)) - 1)) * (1200 - Defind);
            }
            if (Attack > 1133 && Attack < 4466 && Defind >= 1200 || Attack >= 4466) {
                SurplusHP = 0;
            }
            if (Attack <= 1133) {
                SurplusHP = 999999;
            }
        }        
        
        if (MonsterNum == 38) {
            if (Attack > 200 && Attack < 1050 && Defind < 350) {
                SurplusHP = ((int)(System.Math.Ceiling(850 / (System.Convert.ToDouble(Attack) - 200)) - 1)) * (350 - Defind);
            }
            if (Attack > 200 && Attack < 1050 && Defind >= 350 || Attack >= 1050) {
                SurplusHP = 0;
            }
            if (Attack <= 200) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 39) {
            if (Attack > 650 && Attack < 1550 && Defind < 750) {
                SurplusHP = ((int)(System.Math.Ceiling(900 / (System.Convert.ToDouble(Attack) - 650)) - 1)) * (750 - Defind);
            }
            if (Attack > 650 && Attack < 1550 && Defind >= 750 || Attack >= 1550) {
                SurplusHP = 0;
            }
            if (Attack <= 650) {
                SurplusHP = 999999;
            }
        }
        // Entry 40 uses X=15000, k=1000 and m=1000. With Attack 4000 and Defind 400: 15000 / 3000
        // = 5, so (5 − 1) × 600 = 2400.
        if (MonsterNum == 40) {
            if (Attack > 1000 && Attack < 16000 && Defind < 1000) {
                SurplusHP = ((int)(System.Math.Ceiling(15000 / (System.Convert.ToDouble(Attack) - 1000)) - 1)) * (1000 - Defind);
            }
            if (Attack > 1000 && Attack < 16000 && Defind >= 1000 || Attack >= 16000) {
                SurplusHP = 0;
            }
            if (Attack <= 1000) {
                SurplusHP = 999999;
            }
        }        
        if (MonsterNum == 41) {
            if (Attack > 1050 && Attack < 4150 && Defind < 1150) {
                SurplusHP = ((int)(System.Math.Ceiling(3100 / (System.Convert.ToDouble(Attack) - 1050)) - 1)) * (1150 - Defind);
            }
            if (Attack > 1050 && Attack < 4150 && Defind >= 1150 || Attack >= 4150) {
                SurplusHP = 0;
            }
            if (Attack <= 1050) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 42) {
            if (Attack > 125 && Attack < 825 && Defind < 250) {
                SurplusHP = ((int)(System.Math.Ceiling(700 / (System.Convert.ToDouble(Attack) - 125)) - 1)) * (250 - Defind);
            }
            if (Attack > 125 && Attack < 825 && Defind >= 250 || Attack >= 825) {
                SurplusHP = 0;
            }
            if (Attack <= 125) {
                SurplusHP = 999999;
            }
        }
        if (MonsterNum == 43) {
            if (Attack > 1500 && Attack < 31500 && Defind < 1700) {
                SurplusHP = ((int)(System.Math.Ceiling(30000 / (System.Convert.ToDouble(Attack) - 1500)) - 1)) * (1700 - Defind);
            }
            if (Attack > 1500 && Attack < 31500 && Defind >= 1700 || Attack >= 31500) {
                SurplusHP = 0;
            }
            if (Attack <= 1500) {
                SurplusHP = 999999;
            }
        }        
        // Entry 44 uses X=60000, k=3000 and m=3400. With Attack 9000 and Defind 400: 60000 / 6000
        // = 10, so 9 × 3000 = 27000.
        if (MonsterNum == 44) {
            if (Attack > 3000 && Attack < 63000 && Defind < 3400) {
                SurplusHP = ((int)(System.Math.Ceiling(60000 / (System.Convert.ToDouble(Attack) - 3000)) - 1)) * (3400 - Defind);
            }
            if (Attack > 3000 && Attack < 63000 && Defind >= 3400 || Attack >= 63000) {
                SurplusHP = 0;
            }
            if (Attack <= 3000) {
                SurplusHP = 999999;
            }
        }
        // A single return after all checks. Each entry only assigns SurplusHP when MonsterNum
        // matches it.
        return SurplusHP;		
	}
	
	/// <summary>
	/// Drag coroutine. It records how far the panel is from the pointer's world point at press
	/// time, then, once per physics step while the left button stays down, moves the panel on y to
	/// follow the pointer and clamps it to 0–840. It ends as soon as the button is released.
	/// </summary>
	IEnumerator OnMouseDown() {
		// The panel's screen-space depth is taken once, so every later pointer conversion projects
		// onto the same plane as the panel.
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
		// The offset keeps the grab point fixed under the pointer. Without it, the panel's origin
		// would jump to the pointer on the first step.
		Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
		while(Input.GetMouseButton(0)){
			Vector3 curScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
			// x is pinned to the current value, so only vertical movement follows the pointer.
			curPosition.x = transform.position.x;
			// The move is allowed while the panel is inside 0–840, and it may overshoot. The next
			// two checks then snap y back to 0 or 840 within the same iteration, so y is always
			// within range when the coroutine yields.
			if (transform.position.y >= 0 && transform.position.y <= 840){
				transform.position = curPosition;
			}
			if (transform.position.y < 0){
					transform.position = new Vector3(transform.position.x, 0, transform.position.z);
			}
			if (transform.position.y > 840){
				transform.position = new Vector3(transform.position.x, 840, transform.position.z);
			}

			// Waiting for the fixed update ties each drag step to the physics rate, not to the
			// frame rate.
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// Resets the panel to (0,0,1) and parks all 24 rows at one shared position before hiding them.
	/// OnEnable anchors each level's stack on the first row's position, so this reset is what makes
	/// that anchor y 115.
	/// </summary>
	private void OnDisable () {
		this.transform.position = new Vector3(0f, 0f, 1f);
		// One Vector3 value is assigned to every row. Each assignment stores its own copy, because
		// Vector3 is a struct.
		Vector3 temp = new Vector3(0f, 115.0f, 1f);
		M21.transform.position = temp;
		M22.transform.position = temp;
		M23.transform.position = temp;
		M24.transform.position = temp;
		M25.transform.position = temp;
		M26.transform.position = temp;
		M27.transform.position = temp;
		M28.transform.position = temp;
		M29.transform.position = temp;
		M30.transform.position = temp;
		M31.transform.position = temp;
		M32.transform.position = temp;
		M33.transform.position = temp;
		M34.transform.position = temp;
		M35.transform.position = temp;
		M36.transform.position = temp;
		M37.transform.position = temp;
		M38.transform.position = temp;
		M39.transform.position = temp;
		M40.transform.position = temp;
		M41.transform.position = temp;
		M42.transform.position = temp;
		M43.transform.position = temp;
		M44.transform.position = temp;
		// Every row is hidden here, so OnEnable only has to activate the rows its level needs.
		M21.SetActive(false);
		M22.SetActive(false);
		M23.SetActive(false);
		M24.SetActive(false);
		M25.SetActive(false);
		M26.SetActive(false);
		M27.SetActive(false);
		M28.SetActive(false);
		M29.SetActive(false);
		M30.SetActive(false);
		M31.SetActive(false);
		M32.SetActive(false);
		M33.SetActive(false);
		M34.SetActive(false);
		M35.SetActive(false);
		M36.SetActive(false);
		M37.SetActive(false);
		M38.SetActive(false);
		M39.SetActive(false);
		M40.SetActive(false);
		M41.SetActive(false);
		M42.SetActive(false);
		M43.SetActive(false);
		M44.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		// A new drag coroutine starts on every press of the left button, wherever the pointer is,
		// and each one runs until the button is released.
		if (Input.GetMouseButtonDown(0)) {
			StartCoroutine(OnMouseDown());
		}
	}
}
