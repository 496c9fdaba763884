/// <summary>
/// Attack type of a skill, the value put in Skill_Type and Hit_obj.Type.
/// </summary>
public enum SkillType
{
	Physics = 1//物理
}
