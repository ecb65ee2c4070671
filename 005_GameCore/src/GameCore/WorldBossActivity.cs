/*
 * An activity that carries the world boss data in its one field.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    public class WorldBossActivity : BasicActivity
    {
        public WorldBoss_Data worldBossInfo;
    }
}
