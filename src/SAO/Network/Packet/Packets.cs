namespace SAO.Network.Packet
{
    /// <summary>A buff as received: id, level and seconds left.</summary>
    public class BuffUnit
    {
        public int buffid;
        public int level;
        public float time;
    }

    /// <summary>A card as the server sends it.</summary>
    public class CardPacket
    {
        public int cardId;
        public int quantity;
        public int exp;
    }

    /// <summary>One quest of the player as the server (or the local run mode) sends it.</summary>
    public class QuestPacket
    {
        public uint questId;
        public QuestType questType;
        public QuestClientStatus status;
        public int step;
        public uint stepMax;
    }

    /// <summary>A pushed change of one held quest's status and step.</summary>
    public class QuestUpdateEvent
    {
        public uint questId;
        public QuestClientStatus status;
        public int step;
    }
}
