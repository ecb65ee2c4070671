using System.Collections.Generic;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// A request to the server, or the reply data it brings back. A request sent through
    /// GameContext.RequestSender builds its protocol message and handles the reply message; what a reply
    /// gives goes into the local player's items through the helpers here.
    /// </summary>
    public class RequestBase
    {
        private int requestId;
        private int errorCode;
        private string errorMessage;

        public RequestBase(int requestId)
        {
            this.requestId = requestId;
        }

        public RequestBase(int requestId, int errorCode, string errorMessage)
        {
            this.requestId = requestId;
            this.errorCode = errorCode;
            this.errorMessage = errorMessage;
        }

        public int RequestId
        {
            get { return requestId; }
            internal set { requestId = value; }
        }

        public override string ToString()
        {
            return string.Format("{0} (RequestID:{1}), errorCode:{2}, errorMessage:{3}", GetType(), requestId, errorCode, errorMessage);
        }

        /// <summary>
        /// The protocol message to send; null sends nothing.
        /// </summary>
        internal virtual object CreateMessage()
        {
            return null;
        }

        internal virtual void OnResponse(object message)
        {
        }

        // A reply the server refused shows its message in the tip flow; true when it was refused.
        protected static bool Refused(int result, string errMsg)
        {
            if (result == 0)
                return false;
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), errMsg);
            return true;
        }

        // Adds what a reply says was given to the local player: a money to its money, an item to its stack.
        protected static void AddRewards(List<Protocol.Consumable> rewards)
        {
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            foreach (Protocol.Consumable c in rewards)
            {
                Consumable held = player.SearchConsumable(c.id);
                if (c.id == (int)AssetID.GAME_MONEY)
                    player.GameMoney += c.amount;
                else if (c.id == (int)AssetID.DOLLAR)
                    player.RealMoney += c.amount;
                else if (held == null)
                    player.Consumables.Add(Consumable.From(c));
                else
                    held.Amount += c.amount;
            }
        }

        // The changed item stacks as the server now holds them.
        protected static void SetConsumables(List<Protocol.Consumable> consumables)
        {
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            foreach (Protocol.Consumable c in consumables)
            {
                Consumable held = player.SearchConsumable(c.id);
                if (held == null)
                    player.Consumables.Add(Consumable.From(c));
                else
                    held.Amount = c.amount;
            }
        }

        // The player's moneys and the changed item stacks as the server now holds them.
        protected static void SetMoney(int gameMoney, int realMoney, List<Protocol.Consumable> consumables)
        {
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            player.GameMoney = gameMoney;
            player.RealMoney = realMoney;
            SetConsumables(consumables);
        }

        protected static Reward ToReward(List<Protocol.Consumable> consumables)
        {
            return new Reward { Consumable = consumables.ConvertAll(Consumable.From) };
        }
    }
}
