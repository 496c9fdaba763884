/*
 * Drop handling driven by Num. With Num 0, Start rolls once against the contract skill 1 and 2
 * levels to spawn soul and gold objects. Any other Num homes toward the player spot in scene 1, or
 * Game.FB_1_6_Warrior_Csys elsewhere. On touching the matching tag it pays soul or gold scaled by
 * Game.World_Num, spawns an effect and destroys itself.
 */
using UnityEngine;

public class Player_Cs12_obj : MonoBehaviour {
	public int Num;
	private Vector3 Tag_v3;
	private float Rot_z;
	private float Rot_Speed;
	private float Speed;
	public GameObject Effect_obj;
	public GameObject Soul_obj;
	public GameObject Gold_obj;
	private int Soul_temp;
	private int Gold_temp;
	// Use this for initialization
	void Start () {
		if(Num!=0){
			// Speed starts at -5 and rises by 10 per second to a cap of 5, so the object drifts
			// backward for the first half second.
			Speed=-5;
			transform.localEulerAngles = new Vector3(0,0,Random.Range(70,120));
			switch (Game.Scene_Num){
				case 1:
					Tag_v3=Game.FB_0_Player_1_Csys;
				break;
				default:
					Tag_v3=Game.FB_1_6_Warrior_Csys;
				break;
			}
		}
		if(Num==0){
			Soul_temp=Random.Range(0,100);
			if(Soul_temp<=Player.ContractSkill_1_lv){
				Instantiate(Soul_obj,transform.position,Quaternion.identity);//生成灵魂
			}
			Gold_temp=Random.Range(0,100);
			if(Gold_temp<=Player.ContractSkill_2_lv){
				Instantiate(Gold_obj,transform.position,Quaternion.identity);//生成金币
			}

		}

	}
	
	void FixedUpdate ()
	{
		if(Num!=0){
			Rot_Speed+=Time.deltaTime*1;//1秒以后这个值=1
			Speed+=Time.deltaTime*10;
			Speed=Mathf.Clamp(Speed,-5,5);
			// Converts radians to degrees; the ±90 turns the line-to-target angle so the local up
			// axis used by Translate faces the target.
			Rot_z=57.29578f*Mathf.Atan((transform.position.y-Tag_v3.y)/(transform.position.x-Tag_v3.x));
			if((transform.position.x-Tag_v3.x)<0){
				Rot_z-=90;
			}
			else{
				Rot_z+=90;
			}
			transform.localEulerAngles = new Vector3(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Rot_z,Rot_Speed*30*Time.deltaTime));
			transform.Translate(Vector3.up*Time.deltaTime*Speed);
			if(Game.Scene_Num==0||Game.Scene_Num==8||Game.Scene_Num==9){
				Destroy(gameObject);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		switch(Game.Scene_Num)
		{
			case 1:
				if (other.CompareTag("Player"))
				{
					switch(Num)//灵魂和金币不同属性
					{
						case 1://灵魂
							// For example, World_Num 10 pays 7 soul or 180 gold in scene 1, and 10
							// soul or 330 gold elsewhere.
							Game.GetSoul((int)((float)Game.World_Num/4f+5));
							break;
						case 2://金币
							Game.GetGold((int)((float)Game.World_Num/2f+1)*30);
							break;
					}
					Instantiate(Effect_obj,transform.position,Quaternion.identity);//拾取特效
					Destroy(gameObject);
				}
				break;
			default:
				if (other.CompareTag("Warrior"))
				{
					switch(Num)//灵魂和金币不同属性
					{
						case 1://灵魂
							Game.GetSoul((int)((float)Game.World_Num/2f+5));
							break;
						case 2://金币
							Game.GetGold((Game.World_Num+1)*30);
							break;
					}
					Instantiate(Effect_obj,transform.position,Quaternion.identity);//拾取特效
					Destroy(gameObject);
				}
				break;
		}
	}
}
