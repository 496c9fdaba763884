/*
 * Computes the enemy side's stats during Game.Scene_Num 9 from the selected map level and a
 * per-level counter stored in PlayerPrefs. It refreshes them once per second and immediately after
 * Start. All results are static, so other scripts read them directly. In scene 0 it refills both
 * bases' static Hp, so the next battle starts them at full after their clamps.
 */
using UnityEngine;

public class YZ_Legion_Npc : MonoBehaviour
{
	
		
		public static int Base_HpMax;

		public static int Guard_HpMax;
		public static int Guard_Atk;
		public static int Guard_Troops;
		
		public static int Spearmen_HpMax;
		public static int Spearmen_Atk;
		public static int Spearmen_Troops;
		
		
		public static int Archer_HpMax;
		public static int Archer_Atk;
		public static int Archer_Troops;
		
		
		public static int nvGuard_HpMax;
		public static int nvGuard_Atk;
		public static int nvGuard_Troops;
		
		public static int nvSwordsman_HpMax;
		public static int nvSwordsman_Atk;
		public static int nvSwordsman_Troops;
		
		
		public static int Musketeer_HpMax;
		public static int Musketeer_Atk;
		public static int Musketeer_Troops;
		
		public static int Hercules_HpMax;
		public static int Hercules_Atk;
		public static int Hercules_Troops;
		
		
		public static int ArmoredGiant_HpMax;
		public static int ArmoredGiant_Atk;
		public static int ArmoredGiant_Troops;
		
		public static int AxeGiant_HpMax;
		public static int AxeGiant_Atk;
		public static int AxeGiant_Troops;
		
		public static int Lv;
		public static int World_ReLife;

		public static bool ReTurn = false;

		private float Power_Up;
		
		private float timer = 1.0f;
		void Start ()
		{
			// Forces the first scene-9 frame to compute stats without waiting for the 1 s timer.
			ReTurn = true;
		
				timer = 1.0f;
		}

		void LateUpdate ()
		{
			if (Game.Scene_Num == 0) {
					YZ_Base_Apc.Hp = 999999999;
					YZ_Base_Npc.Hp = 999999999;
						
			}
			
			

			if (Game.Scene_Num == 9) {
					if ((timer += Time.deltaTime) >= 1.0f || ReTurn) {
							timer = 0.0f; 
							ReTurn =false;
							Lv = UI_tab3.Map_Num;
				
							
							// Defaults to 1 when no key exists for this level.
							World_ReLife = PlayerPrefs.GetInt("Country_Relife_"+Lv,1);
							// Lv 5 with World_ReLife 1 gives 1 + 1.0 * 1.2 = 2.2. Lv 0 gives 1,
							// whatever World_ReLife is.
							Power_Up = 1.0f + (Lv / 5.0f) * (1.0f + World_ReLife / 5.0f);
				
							// Each stat is a linear level formula times Power_Up, truncated. At Lv
							// 0 the base gets 3000.
							Base_HpMax = (int)((3000 + 600 * Lv) * Power_Up);

							Guard_HpMax = (int)((80 + 15 * Lv) * Power_Up);
							Guard_Atk = (int)( (13 + 6 * Lv) * Power_Up);
							// Troops is HpMax / 10 + Atk / 2, truncated. At Lv 0 the guard has 80
							// HP and 13 Atk, which gives 8 + 6.5 = 14.
							Guard_Troops = (int)( Guard_HpMax / 10.0f + Guard_Atk / 2.0f );
				
							Spearmen_HpMax = (int)((100 + 18 * Lv) * Power_Up);
							Spearmen_Atk = (int)((15 + 8 * Lv) * Power_Up);
							Spearmen_Troops = (int)( Spearmen_HpMax / 10.0f + Spearmen_Atk / 2.0f );
				
				
							Archer_HpMax = (int)((70 + 12 * Lv) * Power_Up);
							Archer_Atk = (int)((10 + 3 * Lv) * Power_Up);
							Archer_Troops = (int)( Archer_HpMax / 10.0f + Archer_Atk / 2.0f );
				
							nvGuard_HpMax = (int)((80 + 15 * Lv) * Power_Up);
							nvGuard_Atk = (int)((15 + 8 * Lv) * Power_Up);
							nvGuard_Troops = (int)( nvGuard_HpMax / 10.0f + nvGuard_Atk / 2.0f );
				
							nvSwordsman_HpMax = (int)((120 + 18 * Lv) * Power_Up);
							nvSwordsman_Atk = (int)((17 + 8 * Lv) * Power_Up);
							nvSwordsman_Troops = (int)( nvSwordsman_HpMax / 10.0f + nvSwordsman_Atk / 2.0f );
				
				
							Musketeer_HpMax = (int)((88+16 * Lv) * Power_Up);
							Musketeer_Atk = (int)((13+7 * Lv) * Power_Up);
							Musketeer_Troops = (int)(Musketeer_HpMax / 10.0f + Musketeer_Atk / 2.0f);
				
							Hercules_HpMax = (int)((150 + 25 * Lv) * Power_Up);
							Hercules_Atk = (int)((8 + 4 * Lv) * Power_Up);
							Hercules_Troops = (int)(Hercules_HpMax / 10.0f + Hercules_Atk / 2.0f);
				
				
							ArmoredGiant_HpMax = (int)((500 + 108 * Lv) * Power_Up);
							ArmoredGiant_Atk = (int)((30 + 12 * Lv) * Power_Up);
							ArmoredGiant_Troops =(int)( ArmoredGiant_HpMax / 10.0f + ArmoredGiant_Atk / 2.0f );
				
							AxeGiant_HpMax = (int)((650 + 128 * Lv) * Power_Up);
							AxeGiant_Atk = (int)((35 + 20 * Lv) * Power_Up);
							AxeGiant_Troops =(int)( AxeGiant_HpMax / 10.0f + AxeGiant_Atk / 2.0f );
					}
				
				
				
				
			}

		}



}
