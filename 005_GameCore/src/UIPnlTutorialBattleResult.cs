/*
 * Tutorial battle result panel whose only action hides it; the nested data type sets this battle's
 * base code and result type.
 */
using WeldaNix.ClientClass;

/// <summary>
/// 打完新手引导关之后的界面
/// </summary>
public class UIPnlTutorialBattleResult : UIModule
{
    private void HideResult()
    {
        HideSelf();
    }

    public sealed class TutorialBattleResultData : UIPnlBattleResultBase.BattleResultDataBase
    {
        public TutorialBattleResultData()
            : base(336)
        {
            this.KBattlePveResultType = 7;
        }
    }
}
