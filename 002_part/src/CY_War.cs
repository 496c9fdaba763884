/*
 * Runs a three-point, rock-paper-scissors style duel against a randomly chosen opponent while
 * Game.Scene_Num is 8. It stores all duel state in static fields so other classes can read it. On
 * the first frame of the scene it picks the opponent and their lines. Each time the static flag on
 * is raised, it resolves one exchange between the player's skill (Apc_HitSkill) and a randomly
 * rolled opponent skill (Apc_HitSkill_temp). When either side's HP reaches zero it records the
 * result, plays death effects for two seconds and switches to scene 0. Scene 0 resets every
 * counter for the next duel.
 */
using UnityEngine;
using UnityEngine.UI;

public class CY_War : MonoBehaviour {

	/// <summary>
	/// Player's chosen skill for the next exchange; only 1, 2 and 3 match a branch. The starting 0
	/// spawns no player effect and leaves State_num unassigned.
	/// </summary>
	public static int Apc_HitSkill = 0;
	/// <summary>
	/// Opponent's skill, rerolled to 1–3 on every frame while no exchange is pending and the duel
	/// is not over.
	/// </summary>
	public static int Apc_HitSkill_temp;

	private int Npc_ID;
	/// <summary>
	/// Set once per duel when the opponent is chosen; also reused in every chat line and result
	/// message.
	/// </summary>
	public static string Npc_Name;

	/// <summary>
	/// Each side starts at 3 on reset and loses exactly one point per lost exchange, so it reaches
	/// 0 exactly rather than going below.
	/// </summary>
	public static int Hp_P1;
	/// <summary>
	/// Usage counters per skill and per side, incremented once per exchange and cleared to 0 on
	/// reset.
	/// </summary>
	public static int Sk1_P1;
	public static int Sk2_P1;
	public static int Sk3_P1;

	public static int Hp_P2;
	public static int Sk1_P2;
	public static int Sk2_P2;
	public static int Sk3_P2;

	public Animator P1_an;
	public Animator P2_an;
	/// <summary>
	/// Guards opponent selection so it happens once per stay in scene 8; it is cleared again when
	/// scene 0 runs.
	/// </summary>
	private bool ReTurn_an;

	public GameObject P1_V3;
	public GameObject P2_V3;
	public GameObject Middle_V3;
	public GameObject Hitdian1;
	public GameObject Hitdian2;

	public GameObject Effect_S1;
	public GameObject Effect_S2;
	public GameObject Effect_S3;

	public GameObject Effect_BeHitS1;
	public GameObject Effect_BeHitS2;
	public GameObject Effect_BeHitS3;
	/// <summary>
	/// Outcome of the current exchange: 0 is a tie, 1 means the opponent (P2) loses a point, 2
	/// means the player (P1) loses a point.
	/// </summary>
	private int State_num;
	/// <summary>
	/// Trigger for one exchange; nothing in this class sets it true, and it is cleared as soon as
	/// the exchange is processed.
	/// </summary>
	public static bool on;
	/// <summary>
	/// Latched true once either HP hits 0, which blocks further exchanges and rerolls until scene 0
	/// resets it.
	/// </summary>
	private bool over;
	private float over_timer;
	private float Dead_timer;
	public GameObject Effect_dead;
	private Vector3 Dead_v3;
	/// <summary>
	/// Duel clock in unscaled seconds, zeroed on reset.
	/// </summary>
	public static float Cy_timer;
	/// <summary>
	/// Number of exchanges resolved in the current duel.
	/// </summary>
	public static int Cy_hit;
	private int Say_temp;

	private string Say_Op;
	private string Say_Skill;
	private string Say_Loser;
	/// <summary>
	/// All logic sits in LateUpdate. The scene-0 reset block comes after the scene-8 block, so a
	/// duel that ends by setting Scene_Num to 0 is reset in that same frame.
	/// </summary>
	void LateUpdate(){
		if (Game.Scene_Num == 8) {
			if(!ReTurn_an){
				// The integer overload excludes the upper bound, giving 0–71; cases cover 1–70, so
				// 0 and 71 fall through to the default mirror opponent.
				Npc_ID = Random.Range(0, 72);
				ReTurn_an = true;
				P1_an.Play("CY_Wait");
				P2_an.Play("CY_Wait");
				switch(Npc_ID)
				{
				case 1:
					Npc_Name = "安兹·乌尔·恭";
					Say_Op = "征服世界的话……";
					Say_Skill = "超位魔法！";
					Say_Loser = "你果然很强啊";
					break;
				case 2:
					Npc_Name = "弗拉德·则别斯·塔古拉";
					Say_Op = "你的世界也是那么空虚啊";
					Say_Skill = "将你的生命送给我吧~";
					Say_Loser = "这就是痛楚吗……";
					break;
				case 3:
					Npc_Name = "路西法";
					Say_Op = "你的灵魂很美";
					Say_Skill = "";
					Say_Loser = "真实的感觉";
					break;
				case 4:
					Npc_Name = "塔纳托斯";
					Say_Op = "我是掌管生死的死神";
					Say_Skill = "";
					Say_Loser = "……";
					break;
				case 5:
					Npc_Name = "红玉之瞳";
					Say_Op = "你好，勇者";
					Say_Skill = "仅有的知识恐怕难以取胜呢";
					Say_Loser = "没有力量果然什么都无法改变……";
					break;
				case 6:
					Npc_Name = "撒旦";
					Say_Op = "哈哈哈哈……气息和我一样的邪恶";
					Say_Skill = "";
					Say_Loser = "不错！";
					break;
			case 7:
				Npc_Name = "俄塞里斯";
				Say_Op = "唔……谁在召唤我……";
				Say_Skill = "";
				Say_Loser = "返去我的冥界吧";
				break;
			case 8:
				Npc_Name = "黑暗精灵王";
				Say_Op = "我的兄弟已经不在了吗";
				Say_Skill = "毁天灭地！";
				Say_Loser = "时间过得真快……";
				break;
			case 9:
				Npc_Name = "卡罗索";
				Say_Op = "这和我创造的世界不太一样呢";
				Say_Skill = "创造即等于是毁灭，要开创一个世界，我们中间必须有牺牲……";
				Say_Loser = "不错，期待下次的战斗";
				break;
			case 10:
				Npc_Name = "路过的骑士皇";
				Say_Op = "哈哈哈……";
				Say_Skill = "撕裂界限的攻击！";
				Say_Loser = "你的名字，我已记住……";
				break;
			case 11:
				Npc_Name = "混沌与终结";
				Say_Op = "强大的尽头只能是毁灭";
				Say_Skill = "";
				Say_Loser = "看来是我被终结了";
				break;
			case 12:
				Npc_Name = "哈迪斯";
				Say_Op = "造物可不适合你我";
				Say_Skill = "";
				Say_Loser = "";
				break;
			case 13:
				Npc_Name = "中二的路人勇者";
				Say_Op = "你的黑暗将止步于此";
				Say_Skill = "这才是我的力量";
				Say_Loser = "看来觉醒的力量还不够……";
				break;
			case 14:
				Npc_Name = "拯救世界的大魔王";
				Say_Op = "我名字叫惠惠，为拯救世界而来的叛逆者";
				Say_Skill = "暗灭修罗炎升龙化血爆破魔花里胡哨拳";
				Say_Loser = "又是这种结果吗……";
				break;
			case 15:
				Npc_Name = "异界的穿越者";
				Say_Op = "终结黑暗是穿越者的宿命";
				Say_Skill = "这就是系统的力量啊!";
				Say_Loser = "不，我不是主角吗……怎么会……";
				break;
			case 16:
				Npc_Name = "魔王二号";
				Say_Op = "我才是魔王";
				Say_Skill = "给我毁灭吧，哈哈哈哈哈";
				Say_Loser = "不 可 能……";
				break;
			case 17:
				Npc_Name = "百里屠户";
				Say_Op = "今夜…无眠，属于我的猎杀，开始了!";
				Say_Skill = "枪结界！";
				Say_Loser = "嘿嘿嘿~why so scared?";
				break;
			case 18:
				Npc_Name = "虚空剑者";
				Say_Op = "吾就是虚空的化身！";
				Say_Skill = "感受无尽的虚空吧！";
				Say_Loser = "虚空...也有背叛的那天...";
				break;
			case 19:
				Npc_Name = "被世界遗忘之人";
				Say_Op = "真是有趣呢，把我视为垃圾的国王竟然会来求我打败你，于是如此，吾便出现到了你的面前。";
				Say_Skill = "那就让我来试一试吧——我没有出生就不会死去，理想的事物没能满足就绝不服！这样，即使死去。也不会后悔。";
				Say_Loser = "果然还是失败了吗?算了，就算我能成功，那个已经腐坏的王国还能存在几年？再见了，魔王不要杀太多人哦?因为死亡最终会降临到每一个事物身上。";
				break;
			case 20:
				Npc_Name = "异界的穿越者";
				Say_Op = "终结黑暗是穿越者的宿命";
				Say_Skill = "这就是系统的力量啊!";
				Say_Loser = "不，我不是主角吗……怎么会……";
				break;
			case 21:
				Npc_Name = "黑炎";
				Say_Op = "倘若想以全世界的力量与吾为敌，就抱着世界破灭的觉悟来吧！仅仅是尔等蝼蚁也想讨伐吾……可笑可笑！哈哈哈哈哈哈哈哈！！";
				Say_Skill = "毁灭尔等肉身，吞噬汝等灵魂！挣扎吧！哭泣吧！抱着绝对的绝望去死吧！";
				Say_Loser = "以汝等光辉居然击败吾，了不起！了不起！但是黑暗会卷土重来！尔等勇者是否能一直存在？吾拭目以待………哈哈哈哈哈哈哈！！哈哈哈哈哈哈哈哈哈！！！";
				break ;
			case 22:
				Npc_Name = "暗毅";
				Say_Op = "让吾来感受一下这世界的力量！";
				Say_Skill = "虚空及时尘埃！";
				Say_Loser = "看来分身还是不能够参战呢！";
				break;
			case 23:
				Npc_Name = "死亡歌手";
				Say_Op = "死亡的歌声在呼唤我";
				Say_Skill = "倾听死亡之声吧";
				Say_Loser = "啊，死亡的声音，多么美丽啊。";
				break;
			case 24:
				Npc_Name = "黑光";
				Say_Op = "似乎跑错了位面，不过这里也还算有趣";
				Say_Skill = "去到低维时间的牢狱中稍微反省下吧";
				Say_Loser = "唔，能量耗尽了吗？果然从这个位面调动能量有些许困难";
				break;
			case 25:
				Npc_Name = "穿越时空的某皇";
				Say_Op = "又是这群杂碎，能不能来点有挑战性的！";
				Say_Skill = "如玻璃般的空间。无法禁锢我，如流水一般的时间。无法在我身上烙下印记。";
				Say_Loser = "不可能，我是无敌的。";
				break;
			case 26:
				Npc_Name = "落魄武士";
				Say_Op = "拨刀，来战！";
				Say_Skill = "你的血是什么颜色的？";
				Say_Loser = "我，太过自大了吗......";
				break;
			case 27:
				Npc_Name = "彼得";
				Say_Op = "欢迎来到马戏团，我是备受观众喜爱的小丑彼得，准备好享受捧腹之旅了吗";
				Say_Skill = "开怀大笑吧，您能笑出来就是对我最大的鼓励。";
				Say_Loser = "是我不够好笑吗，那么，我也就没有存在的意义了.......";
				break;
			case 28:
				Npc_Name = "真正的勇者";
				Say_Op = "我就是被宿命选中的勇者";
				Say_Skill = "宿命与轮回之剑";
				Say_Loser = "又要开始那新的轮回吗";
				break;
			case 29:
				Npc_Name = "看上去很强的咸鱼";
				Say_Op = "不懂星空之美的可悲之人啊，跪下，仰望吧！";
				Say_Skill = "盐之结界 究极盐爆";
				Say_Loser = "你才是配的上咸鱼之王称号的人，去吧，全世界的精制碘盐终归属于你。可惜，我看不到这一天了。";
				break;
			case 30:
				Npc_Name = "双曈勇者";
				Say_Op = "吾乃毁灭与复苏的双瞳持有者";
				Say_Skill = "吾左眼所扫之处，即化为灰烬 \n        吾友眼所扫之处，即春暖花开";
				Say_Loser = "吾左眼代表者毁灭，右眼代表者复苏";
				break;
			case 31:
				Npc_Name = "死亡与毁灭";
				Say_Op = "来吧，让我感受你的黑暗，同时也让你感受一下，世界的原罪!";
				Say_Skill = "让这个世界的原罪颤抖吧！让神话中的神明堕落吧!这一切的罪，无人承担!一切都将成为历史";
				Say_Loser = "我毁灭了一切，但那是我的职责，你们人类生活的一切，都会伴随着死亡，但是你们人类却把我忽视，当我真正消亡时你们应该知道怎么办!";
				break;
			case 32:
				Npc_Name = "厄";
				Say_Op = "厄与幸，不过是人们赋予的名称罢了。如今的厄已然成为了我的幸！";
				Say_Skill = "感受到了吗？厄运的触碰！";
				Say_Loser = "无论是幸还是厄……终究……是在这无法逃脱命运之中……击败我的人啊……你是否……能挣脱……命运……结束这……无尽……轮回";
				break;
			case 33:
				Npc_Name = "邪意暴君";
				Say_Op = "这个世界的一切，皆是吾囊中之物，迎接你们的新王上位吧！";
				Say_Skill = "上缴你们的灵魂吧，为你们的新王献出一切";
				Say_Loser = "呵，顽固，就让我看看尔等这弱小的反抗能持续多久";
				break;
			case 34:
				Npc_Name = "某后宫熊";
				Say_Op = "哈哈哈哈哈~我又回来了，生命不息，恐惧不止。";
				Say_Skill = "接受无尽的恐惧吧";
				Say_Loser = "难道~你们是忘记了恐惧么！";
				break;
			case 35:
				Npc_Name = "雷电法王·杨";
				Say_Op = "万钧雷霆与我同在";
				Say_Skill = "让电的力量破除你内心的邪念吧，迷途少年";
				Say_Loser = "难道是电流还不够强吗..难道是哪里漏电了吗..";
				break;
			case 36:
				Npc_Name = "俳句使徒";
				Say_Op = "耗子个腰子，多大个肾?";
				Say_Skill = "俳句之神对你很钟意啊?你被选中成为了活祭品!";
				Say_Loser = "好嘞～不就是个玩";
				break;
			case 37:
				Npc_Name = "斯托拉斯";
				Say_Op = "走在这条路上，你的艰难现在才开始。";
				Say_Skill = "这世上，可有曾有人逃得出师者的手心？";
				Say_Loser = "意外？你的天真，真是得让师者不忍欺负。";
				break;
			case 38:
				Npc_Name = "圣·克莱尔";
				Say_Op = "呵，呵，呵。一切的邪恶都将在此臣服于正义的脚下！接受圣主的洗礼吧！接受圣主的感化吧！最后，成为正义的奴仆！";
				Say_Skill = "抽取一切黑暗，回以同等的光明。赐予你双倍的痛苦，方能使你们双倍的虔诚啊。啊哈哈哈哈！";
				Say_Loser = "咳…呵哈哈哈……。死亡…是结束，还是另一个开始？我不会停下我的脚步，圣主一定会赐予我再次的磨练…使我重生。待我回归之时，我终究会让你们这些卑鄙的家伙臣服在我的…不……正义的…脚下。";
				break;
			case 39:
				Npc_Name = "吸血姬伊丽莎白";
				Say_Op = "汝的鲜血看上去异常美味呢，妾身会忍不住想杀掉汝哟～特此给你充当妾身食物的权利吧。";
				Say_Skill = "如此美味的鲜血，让妾身的身体都燥热起来了呢～汝，还能献出更多的吧?";
				Say_Loser = "妾身......又要在那狭小的容器里......（指棺材）漫长的沉睡下去了呐......";
				break;
			case 40:
				Npc_Name = "摇滚骷髅";
				Say_Op = "感受这响到“骨”里的音乐吧！hehehehe";
				Say_Skill = "再剧烈些！再猛烈些吧！";
				Say_Loser = "要变得……安静了吗";
				break;
			case 41:
				Npc_Name = "空虚的大魔王";
				Say_Op = "你空虚吗";
				Say_Skill = "我很空虚";
				Say_Loser = "我很充实";
				break;
			case 42:
				Npc_Name = "冥光";
				Say_Op = "嘻嘻嘻还真是有趣呢，凭汝等蝼蚁也妄想与神明抗衡么，可笑！那么，做好觉悟吧，凡人！";
				Say_Skill = "顺应吾之意志，湮灭吧世界！还在做无用的挣扎么？那么，就用汝之鲜血来完成这场神明的庆典吧！";
				Say_Loser = "哦哦？居然打败我了，真是了不起啊，只是你们以为这就结束了吗？抓紧时间享受这难得的光明吧，因为神明永恒不朽，而永暗终将再次降临！尽情哀鸣吧！可悲的凡人呐！";
				break;
			case 43:
				Npc_Name = "绝望症患者";
				Say_Op = "看吧？又是一个还在渴望希望的可怜鬼呢！哈哈哈哈哈";
				Say_Skill = "绝望才是最适合你我的啊！希望？哈哈哈哈哈他真的存在么？！";
				Say_Loser = "不对？不对！不对不对！都错了！都错了！希望。。。。不可能！！";
				break;
			case 44:
				Npc_Name = "墨尘";
				Say_Op = "哦?这里是哪呢？";
				Say_Skill = "无知的人类，被虚无毁灭吧！";
				Say_Loser = "嗯，居然打败了我的分身。有点能耐，希望你在我下次来临时，一样自信。";
				break;
			case 45:
				Npc_Name = "神之信徒";
				Say_Op = "愿神与你我同在！Suivez la volonté de dieu";
				Say_Skill = "以神的名义，迎接正义的审判！Accueillez le procès, hérésie!";
				Say_Loser = "神啊……您不再爱我们了吗……Dieu, ne m’abandonne pas";
				break;
			case 46:
				Npc_Name = "爱喝菠萝啤的大叔";
				Say_Op = "一起来喝一桶？";
				Say_Skill = "我喝一桶，你喝一杯，我喝一桶，你喝一杯……小子，你酒量很差嘛";
				Say_Loser = "是你赢了，这次我请客";
				break;
			case 47:
				Npc_Name = "超级蛇皮猪";
				Say_Op = "嘿嘿，我刘某人今天怕是不得鸽";
				Say_Skill = "吃我超级无敌象拔蚌香蕉棒棒糖";
				Say_Loser = "溜了溜了";
				break;
			case 48:
				Npc_Name = "封弊者";
				Say_Op = "身为数据上限，是无法超越的存在。";
				Say_Skill = "看我把你数据归零！";
				Say_Loser = "我优化一下再来。";
				break;
            case 49:
				Npc_Name = "终焉 白夜";
				Say_Op = "为了，活下去！";
				Say_Skill = "演算——为了活下去，我会计算一切，操纵一切，即使这会使我窥探那无尽的虚假，甚至化为那传说中的不可名状。";
				Say_Loser = "呵，我，不，我们原来是虚假的吗？呵。";
				break;
			case 50:
				Npc_Name = "千亿名之缢王";
				Say_Op = "王者永存，何须悲歌";
				Say_Skill = "赞美吧！高唱主之名！尽享永恒永远之狂宴！";
				Say_Loser = "纵使流天崩陷，吾仍为无尽深空星海之主";
				break;
			case 51:
				Npc_Name = "嘤嘤怪";
				Say_Op = "嘤嘤嘤，萌新瑟瑟发抖……";
				Say_Skill = "萌新求别打脸";
				Say_Loser = "嘤嘤嘤嘤嘤，都说了是萌新了QwQ";
				break;
			case 52:
				Npc_Name = "狂欲之王";
				Say_Op = "午夜的钟声预示着我的降临，沾满鲜血的乐章吟唱着我的名字，我是暗夜的侍者是死亡的仆从，我即是侍奉罪与乱之人！";
				Say_Skill = "来吧，加入这场爱欲与狂乱的舞会";
				Say_Loser = "呵呵呵………暗与死亡永远不会消失";
				break;
			case 53:
				Npc_Name = "安兹乌尔恭的投影";
				Say_Op = "征服世界或许也挺有趣";
				Say_Skill = "死亡是所有生命的终点，扩大魔法效果范围·女妖哭喊！";
				Say_Loser = "哼……投影的力量果然有限，期待我们下一次见面";
				break;
			case 54:
				Npc_Name = "毁灭者琼斯";
				Say_Op = "是的，整个世界都在欢迎我";
				Say_Skill = "就这点技俩，就想拿走宝物？";
				Say_Loser = "也许是地狱太渴望为我欢呼";
				break;
			case 55:
				Npc_Name = "喋血c位.简";
				Say_Op = "竞技永不言败，所以，我要碾压你";
				Say_Skill = "你我的操作，零十开";
				Say_Loser = "呃呃呃……说好的今年是……狗年呢";
				break;
			case 56:
				Npc_Name = "攻守平衡.让";
				Say_Op = "我敢打赌，这将是一次平局";
				Say_Skill = "再不一起混，我就要操作起来了哦";
				Say_Loser = "说好的……let……me呢";
				break;
			case 57:
				Npc_Name = "狂人·希波墨涅斯";
				Say_Op = "消灭所有人类种！怎么样！这个想法很不错吧？！";
				Say_Skill = "我可不想浪费时间，速战速决吧。";
				Say_Loser = "人类……人类种……虽然不知道你那儿有没有，但若是人类成为了“人类种”，请小心行事。";
				break;
			case 58:
				Npc_Name = "萨诺斯";
				Say_Op = "在无限宝石面前，你有能力一战吗？";
				Say_Skill = "清除吧";
				Say_Loser = "时间重置吧";
				break;
        case 59:
				Npc_Name = "玄苍";
				Say_Op = "万物返虚，代天灭凡";
				Say_Skill = "归元化虚";
				Say_Loser = "只道自古天意高难问，奈何囚天仙路落凡尘！";
				break;
            case 60:
				Npc_Name = "亚由";
				Say_Op = "梦，开始的地方，也是结束的地方。";
				Say_Skill = "秋天过去，春天来到，夏天结束，冬天又再开始。永远的梦。现在，请给予我那梦想的力量。";
				Say_Loser = "我在下个梦魇里等着你。";
				break;
			case 61:
				Npc_Name = "黄金膝盖的刺客";
				Say_Op = "躬耕于黑暗";
				Say_Skill = "暗杀!!!";
				Say_Loser = "膝盖，抱歉了";
				break;
			case 62:
				Npc_Name = "巴斯蒂亚";
				Say_Op = "这是命定的气运所在，无人可能更改";
				Say_Skill = "王朝的统治必将延续，大梦幻终究来到现实";
				Say_Loser = "我看到……巴塞尔王朝的都城被建立，世界的人民在恣意的呼唤，啊啊……护佑巴塞尔，永世昌盛";
				break;
		 case 63:
				Npc_Name = "掘墓者";
				Say_Op = "万物万圣万死万灰……";
				Say_Skill = "汝从何处而来，到何处去，留下吧，见证万物冥灭的大奇迹";
				Say_Loser = "文明的墓碑……也许这也算一种方式吗……";
				break;
			case 64:
				Npc_Name = "永暮者";
				Say_Op = "来见识一下吧！这足以令诸神也堕落的黑暗！最初的混沌！";
				Say_Skill = "无尽的黑暗终将笼罩大地！";
				Say_Loser = "你的…光芒竟…如此耀眼……";
				break;
			case 65:
				Npc_Name = "永暮者";
				Say_Op = "哈哈哈哈哈！妄图冲破黑暗的蝼蚁！沉浸于黑暗中哀鸣吧！";
				Say_Skill = "感受黑暗带来的恐惧吧！然后就这样于恐惧中逝去！";
				Say_Loser = "这就是…死亡吗……";
				break;
			case 66:
				Npc_Name = "永恒之主";
				Say_Op = "人类真是有趣的很（轻笑），苦苦挣扎着，努力着，不择手段的想活下去，但到头来还是会死去，消亡，直到最后又是为了什么呢？";
				Say_Skill = "永恒不变的无限世界——生命被永恒的定在这死亡的一刻，滋味如何？";
				Say_Loser = "永恒其实是一件痛苦的事，暂时的解脱还是无法让我脱离永恒的禁锢！";
				break;
			case 67:
				Npc_Name = "凯罗·萨卡·深渊";
				Say_Op = "我伸出手时，天地将昏暗";
				Say_Skill = "深渊域——在我的领域内，无人能活";
				Say_Loser = "很不错，终于遇到了能打败我的对手，但是，哈哈哈哈";
				break;
			case 68:
				Npc_Name = "卡多纳罗斯";
				Say_Op = "你将变成一撮灰烬！";
				Say_Skill = "焚烧！焚烧！烧穿这片空间！";
				Say_Loser = "下次见面时，就是你死亡的时候，哈哈哈哈！";
				break;
			case 69:
				Npc_Name = "弗拉基米尔";
				Say_Op = "我的酒杯坏了，刚好你的头合适";
				Say_Skill = "听到了吗，血液在沸腾";
				Say_Loser = "看来我需要去睡一觉了";
				break;
			case 70:
				Npc_Name = "暗域虐杀者";
				Say_Op = "桀桀桀，美味的虐杀即将开始！";
				Say_Skill = "哭吧，叫吧，然后去死吧！";
				Say_Loser = "黑暗的深渊从来不怜惜我啊，但是，正义的光辉也同样不会照耀你！哈哈哈哈哈哈……";
				break;
        // Reached for rolls 0 and 71: the opponent is the player's own name with a prefix.
        default:
				Npc_Name = "(伪)"+Player.Name;
				Say_Op = " 来吧，感受一下其他世界的自己";
				Say_Skill = "修炼的魔法也差不多吗";
				Say_Loser = "输给自己也没什么可惜的了……";
				break;
				}
				// An empty opening line is skipped rather than posting just a name.
				if (Say_Op != ""){ UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + Say_Op); }
			}

			// Dividing by timeScale cancels game-speed scaling, e.g. deltaTime 0.01 at timeScale
			// 0.5 adds 0.02 s.
			Cy_timer += Time.deltaTime * (1 / Time.timeScale);

			// Only one exchange runs per raised flag, and none after the duel is over, because on
			// is cleared first.
			if (on) {
				if (over == false) {
					on = false;

					Cy_hit++;
					P1_an.Play ("CY_Hit");
					P2_an.Play ("CY_Hit");
					// 己方黑洞攻击
					if (Apc_HitSkill == 1) {
						Sk1_P1++;
						Instantiate (Effect_S1, Hitdian1.transform.position, Hitdian1.transform.rotation);
						// Skills form a cycle where 1 beats 2, 2 beats 3 and 3 beats 1; e.g.
						// player 2 against opponent 3 gives State_num 1, so the opponent loses a
						// point, and equal skills give 0.
						if (Apc_HitSkill_temp == 1) {
							State_num = 0;
						} else if (Apc_HitSkill_temp == 2) {
							State_num = 1;
						} else if (Apc_HitSkill_temp == 3) {
							State_num = 2;
						}
					} else if (Apc_HitSkill == 2) {
						Sk2_P1++;
						Instantiate (Effect_S2, Hitdian1.transform.position, Hitdian1.transform.rotation);
						if (Apc_HitSkill_temp == 1) {
							State_num = 2;
						} else if (Apc_HitSkill_temp == 2) {
							State_num = 0;
						} else if (Apc_HitSkill_temp == 3) {
							State_num = 1;
						}
					} else if (Apc_HitSkill == 3) {
						Sk3_P1++;
						Instantiate (Effect_S3, Hitdian1.transform.position, Hitdian1.transform.rotation);
						if (Apc_HitSkill_temp == 1) {
							State_num = 1;
						} else if (Apc_HitSkill_temp == 2) {
							State_num = 2;
						} else if (Apc_HitSkill_temp == 3) {
							State_num = 0;
						}
					}
					// 对方黑洞
					if (Apc_HitSkill_temp == 1) {
						// The opponent's skill is the value left by the last reroll before this
						// exchange; its effect spawns at the opponent's hit point.
						Sk1_P2++;
						Instantiate (Effect_S1, Hitdian2.transform.position, Hitdian2.transform.rotation);
					} else if (Apc_HitSkill_temp == 2) {
						Sk2_P2++;
						Instantiate (Effect_S2, Hitdian2.transform.position, Hitdian2.transform.rotation);
					} else if (Apc_HitSkill_temp == 3) {
						Sk3_P2++;
						Instantiate (Effect_S3, Hitdian2.transform.position, Hitdian2.transform.rotation);
					}
					// A tie shows the player's hit effect between the two sides; a lost point
					// shows the winning side's skill effect on the loser.
					switch (State_num) {
					case 0:
						if (Apc_HitSkill == 1) {
							Instantiate (Effect_BeHitS1, Middle_V3.transform.position, Quaternion.identity);
						} else if (Apc_HitSkill == 2) {
							Instantiate (Effect_BeHitS2, Middle_V3.transform.position, Quaternion.identity);
						} else if (Apc_HitSkill == 3) {
							Instantiate (Effect_BeHitS3, Middle_V3.transform.position, Quaternion.identity);
						}
						break;
					case 1:
						// Shows a damage number over the opponent before removing one HP.
						Game_DamageValue.DamageValue_on (0, "999999999", P2_V3.transform.position);
						Hp_P2--;
						if (Apc_HitSkill == 1) {
							Instantiate (Effect_BeHitS1, P2_V3.transform.position, Quaternion.identity);
						} else if (Apc_HitSkill == 2) {
							Instantiate (Effect_BeHitS2, P2_V3.transform.position, Quaternion.identity);
						} else if (Apc_HitSkill == 3) {
							Instantiate (Effect_BeHitS3, P2_V3.transform.position, Quaternion.identity);
						}
						break;
					case 2:
						// Mirrors case 1 for the player, but the effect comes from the opponent's
						// skill since the opponent won.
						Game_DamageValue.DamageValue_on (0, "999999999", P1_V3.transform.position);
						Hp_P1--;
						if (Apc_HitSkill_temp == 1) {
							Instantiate (Effect_BeHitS1, P1_V3.transform.position, Quaternion.identity);
						} else if (Apc_HitSkill_temp == 2) {
							Instantiate (Effect_BeHitS2, P1_V3.transform.position, Quaternion.identity);
						} else if (Apc_HitSkill_temp == 3) {
							Instantiate (Effect_BeHitS3, P1_V3.transform.position, Quaternion.identity);
						}
						break;
					}

					// Range 0–5: five fixed taunts share 0–4, and only 5 uses the opponent's own
					// skill line, which is skipped when empty; so that line appears about one
					// exchange in six.
					Say_temp = Random.Range (0, 6);
					switch (Say_temp) {
					case 0:
						UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + "力量！全力以赴吧！");
						break;
					case 1:
						UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + "啊啊啊……");
						break;
					case 2:
						UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + "毁灭一切吧！");
						break;
					case 3:
						UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + "能接下我这一击吗");
						break;
					case 4:
						UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + "果然只有你");
						break;
					default:
						if (Say_Skill != "") { UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + Say_Skill); }
						break;
					}
				}
			}
			// Rolling every idle frame means the opponent's choice is settled only at the moment
			// an exchange fires.
			if (on == false) {
				if (over == false) {
					Apc_HitSkill_temp = Random.Range (1, 4);
				}
			}

			// Checked every frame, but the over latch ensures the result is recorded, saved and
			// rewarded only once.
			if (Hp_P1 == 0 || Hp_P2 == 0) {
				if (over == false) {
					over = true;
					// Only one side can be at 0, since each exchange removes at most one point.
					if (Hp_P1 <= 0) {
						UI_say.Say ( Game.Color_Red + "真可惜，" + Npc_Name + "击败了你");
						Game.CY_Loser++;
						// Loss and win totals persist across sessions through PlayerPrefs under
						// fixed keys.
						PlayerPrefs.SetInt ("CY_Loser", Game.CY_Loser);
						Game.GameReTurn_All ();
						P1_an.Play ("CY_BeHit");
					}
					// On a win, the opponent's defeat line, if non-empty, comes before the result
					// and reward message.
					if (Hp_P2 <= 0) {
						if (Say_Loser != "") { UI_say.Say ( Game.Color_White + Npc_Name + "： " + Game.Color_Grey + Say_Loser); }
						UI_say.Say ( Game.Color_Yellow + "你击败了 " + Npc_Name );
						Game_Items.CY_ItemsReWard ();
						
						Game.CY_Win++;
						PlayerPrefs.SetInt ("CY_Win", Game.CY_Win);
						Game.CY_ReTurn_Timer = 0;
						Game.GameReTurn_All ();
						P2_an.Play ("CY_BeHit");
					}
				}
			}
			if (over == true) {
				// Death bursts: after each burst the timer restarts at a random 0–0.249 s, so the
				// next burst comes 0.051–0.3 s later.
				if ((Dead_timer += Time.deltaTime) >= 0.3f) {
					Dead_timer = Random.Range (0, 250) / 1000f;
					if (Hp_P1 <= 0) {
						// The burst lands within ±0.4 on x and ±0.2 on y of the loser, at z 0; if
						// neither HP is 0 the previous position is reused.
						Dead_v3 = new Vector3 (P1_V3.transform.position.x + Random.Range (-400, 400) / 1000f, P1_V3.transform.position.y + Random.Range (-200, 200) / 1000f, 0);
					}
					if (Hp_P2 <= 0) {
						Dead_v3 = new Vector3 (P2_V3.transform.position.x + Random.Range (-400, 400) / 1000f, P2_V3.transform.position.y + Random.Range (-200, 200) / 1000f, 0);
					}
					Instantiate (Effect_dead, Dead_v3, Quaternion.identity);
					// Each burst also sets ShakeCamera.Zhendong.
					ShakeCamera.Zhendong = true;
				}
				// After 2 s of the ending the duel leaves scene 8.
				if ((over_timer += Time.deltaTime) >= 2) {
					over_timer = 0;
					// Setting scene 0 here makes the reset block below run in the same frame.
					Game.Scene_Num = 0;
					Game.Scene_ToNext = true;
					Game.GameReTurn_All ();
				}
			}
		}

		// Runs on every frame of scene 0, so the next visit to scene 8 picks a new opponent and
		// starts both sides at 3 HP.
		if (Game.Scene_Num == 0) {
			ReTurn_an = false;
			over_timer = 0;
			Cy_hit = 0;
			Cy_timer = 0;

			on = false;
			over = false;
			Hp_P1 = 3;
			Hp_P2 = 3;
			Sk1_P1 = 0;
			Sk2_P1 = 0;
			Sk3_P1 = 0;
			Sk1_P2 = 0;
			Sk2_P2 = 0;
			Sk3_P2 = 0;

		}

	}
}
