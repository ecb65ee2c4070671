using System;
using System.Collections.Generic;
using System.Text;
using ClientServerCommon;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// All fields are static, so every caller shares the same callbacks, builders and current
    /// entry.
    /// </summary>
    public static class LocalText
    {
        private static ClickCallbackInfo.Callback firstCallback;
        private static ClickCallbackInfo.Callback secondCallback;
        private static ClickCallbackInfo.Callback thirdCallback;
        private static ClickCallbackInfo.Callback fourthCallback;
        private static ClickCallbackInfo.Callback fifthCallback;
        private static ClickCallbackInfo.Callback sixthCallback;
        /// <summary>
        /// Both builders are created once and reused; their contents stay between uses unless
        /// cleared.
        /// </summary>
        private static StringBuilder textBuilder = new StringBuilder();
        private static StringBuilder lineBuilder = new StringBuilder();
        private static LogEntry currentEntry = null;

        /// <summary>
        /// The text of key in the strings config (the key itself where it is missing), filled with args.
        /// </summary>
        public static string GetText(string key, params object[] args)
        {
            string text = ConfigDatabase.DefaultCfg.StringsConfig.GetString(key) ?? key;
            return args.Length == 0 ? text : string.Format(text, args);
        }

        // A span of milliseconds as hours:minutes:seconds.
        public static string GetText(long milliseconds)
        {
            long seconds = milliseconds / 1000;
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        public static string GetDateTimeText(long milliseconds)
        {
            return SysLocalDataBase.LocalDataBase.ServerTime.ToDateTime(milliseconds).ToString("yyyy-MM-dd HH:mm");
        }

        // A mine's reward buff: the item it yields, or the kind of bonus, with its value and interval.
        public static string Format(MineConfig.RewardBuff buff)
        {
            if (buff.buffType == MineConfig._BuffType.Item)
                return GetText("MineRewardBuff_Item", AttributeTextHelper.GetName(buff.type), buff.value, buff.timeDeltaMins);
            return GetText("MineRewardBuff_" + MineConfig._DetailBuffType.GetNameByType(buff.type), buff.value, buff.timeDeltaMins);
        }

        public static string Format(string head, string tail, bool newLine)
        {
            return Format(new string[] { head, tail }, newLine);
        }

        // The texts joined, one per line when newLine is set.
        public static string Format(IEnumerable<string> texts, bool newLine)
        {
            lineBuilder.Length = 0;
            foreach (string text in texts)
            {
                if (newLine && lineBuilder.Length > 0)
                    lineBuilder.Append('\n');
                lineBuilder.Append(text);
            }
            return lineBuilder.ToString();
        }

        public static string FloatToString(float value)
        {
            return value.ToString("0.##");
        }

        // The text with separator put after every count characters, e.g. a name written down a column.
        public static string SplitWithSeparator(string text, int count, string separator)
        {
            textBuilder.Length = 0;
            for (int i = 0; i < text.Length; i += count)
            {
                if (i > 0)
                    textBuilder.Append(separator);
                textBuilder.Append(text, i, Math.Min(count, text.Length - i));
            }
            return textBuilder.ToString();
        }

        public static bool ShowMessageBox(string title, string message, bool okOnly, object data, ClickCallbackInfo.ButtonDelegate onOk)
        {
            return ShowMessageBox(title, message, okOnly, true, data, onOk, null, null);
        }

        /// <summary>
        /// Shows the message dialog with an OK button, and a Cancel button unless okOnly; each button
        /// hands its data to its callback.
        /// </summary>
        public static bool ShowMessageBox(string title, string message, bool okOnly, bool closable, object okData, ClickCallbackInfo.ButtonDelegate onOk, object cancelData, ClickCallbackInfo.ButtonDelegate onCancel)
        {
            ClickCallbackInfo ok = new ClickCallbackInfo();
            ok.buttonText = GetText("UICtrl_Btn_OK");
            ok.param = okData;
            ok.onClick = onOk;
            if (okOnly)
                return SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgMessage), title, message, closable, new ClickCallbackInfo[] { ok });
            ClickCallbackInfo cancel = new ClickCallbackInfo();
            cancel.buttonText = GetText("UICtrl_Btn_Cancel");
            cancel.param = cancelData;
            cancel.onClick = onCancel;
            return SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgMessage), title, message, closable, new ClickCallbackInfo[] { ok, cancel });
        }

        // Shows the name of the asset as a tip.
        public static bool ShowAssetTip(int assetId)
        {
            return SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), AttributeTextHelper.GetName(assetId));
        }

        // Shows a mystery good's reward and its cost as a tip.
        public static bool ShowMysteryGoodInfo(int mysteryGoodId)
        {
            MysteryShopConfig.MysteryGood good = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetMysteryGoodById(mysteryGoodId);
            return SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), GetText("UIPnlShopMystery_GoodInfo", AttributeTextHelper.GetName(good.reward.id), good.reward.count, AttributeTextHelper.GetName(good.cost.id), good.cost.count));
        }

        public static bool GotoUI(int uiId)
        {
            return SysUIEnv.UIManager.ShowUIModule(uiId);
        }

        // The protection end time as the server clock keeps it, in milliseconds.
        public static long TimeToString(long serverTime)
        {
            return serverTime;
        }

        public static bool IsEqual(string text, long value)
        {
            return text == value.ToString();
        }

        // Whether the own guild's attack estimate, which lasts until estimateTime, is still running.
        public static bool IsSelfInGuildCombatEstimateStatus(long estimateTime)
        {
            return estimateTime > SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        }

        // Whether the local player meets a guild task's requirement: a player level or a VIP level.
        public static bool DoMyGuildTask(GuildConfig.Requirement requirement)
        {
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            switch (requirement.type)
            {
                case ActivityConfig._ActivityRequirementType.PlayerLevel:
                    return player.LevelAttrib.Level >= requirement.value;
                case ActivityConfig._ActivityRequirementType.VipLevel:
                    return player.VipLevel >= requirement.value;
            }
            return false;
        }

        // Whether the local player plays with its data from the server, so that a purchase may add a new
        // entry (an avatar, equipment or item not yet held) to its items: its player has been received.
        public static bool IsLocalPlay()
        {
            return SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId != 0;
        }

        // The player never watches another guild's shop here; it is always the own guild's.
        public static bool IsObserveMode()
        {
            return false;
        }

        private sealed class LogEntry
        {
            public int Level;
            public int Code;
            public string Message;

            /// <summary>
            /// Values are stored as given with no checks; message may be null.
            /// </summary>
            public LogEntry(int level, int code, string message)
            {
                Level = level;
                Code = code;
                Message = message;
            }
        }
    }
}
