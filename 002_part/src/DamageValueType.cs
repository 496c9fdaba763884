/// <summary>
/// Kind of number shown by Game_DamageValue; the values match the int form of the calls.
/// </summary>
public enum DamageValueType
{
	Damage = 0,//伤害
	Crit = 1,//暴击
	Fly = 2,//未命中
	AddHp = 3//回复
}
