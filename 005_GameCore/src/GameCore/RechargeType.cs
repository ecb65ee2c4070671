namespace GameCore
{
    /// <summary>
    /// How money is recharged (AppleGoodConfig.rechargeType): store goods or trial shop items.
    /// </summary>
    public enum RechargeType
    {
        AppleGood = 1,
        TrialShopItem = 2,
    }
}
