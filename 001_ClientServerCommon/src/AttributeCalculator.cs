/*
 * Turns config data plus an avatar's or equipment's level, breakthrough count, trainings,
 * meridians, skills, equipment and assistants into a map from attribute type number to value. The
 * avatar path seeds a fixed key set and fills it from base and growth config. It scales that by
 * the breakthrough factor and adds training. It then applies grouped flat-then-percentage
 * modifiers from assembles and meridians, then from skills. Last it adds a separately built
 * equipment total with suite bonuses, assistant bonuses and friend modifiers. Most steps only
 * write keys already in the map, so the seeded keys decide what gets computed, and keys below 16
 * are rounded to whole numbers between stages.
 */
using System;
using System.Collections.Generic;

namespace ClientServerCommon
{
    /// <summary>
    /// Holds only the config reference; each calculation builds its result from its arguments and
    /// config, and the ref overloads write into the dictionary the caller passes.
    /// </summary>
    public class AttributeCalculator
    {
        /// <summary>
        /// Source for every config lookup; if it is null, the first calculation throws when it
        /// reads EquipmentConfig or AvatarConfig.
        /// </summary>
        private ConfigDatabase _configDB = null;

        public AttributeCalculator(ConfigDatabase configDB)
        {
            _configDB = configDB;
        }

        public ConfigDatabase CfgDB
        {
            get
            {
                return _configDB;
            }
        }

        /// <summary>
        /// Wraps the ref overload with a fresh dictionary and flattens it into Attribute pairs; an
        /// equipment id missing from config yields an empty list, not the seeded zero keys.
        /// </summary>
        public List<AttributeCalculator.Attribute> CalculateEquipmentAttributes(AttributeCalculator.Equipment equipment)
        {
            Dictionary<int, double> dict = new Dictionary<int, double>();
            CalculateEquipmentAttributes(equipment, ref dict);
            List<AttributeCalculator.Attribute> attributes = new List<Attribute>();
            foreach (var kv in dict)
            {
                attributes.Add(new Attribute(kv.Key, kv.Value));
            }
            return attributes;
        }

        /// <summary>
        /// Adds to the given dictionary and never resets it, so the avatar path can pass one
        /// dictionary through every equipped piece and get the sum. Returns quietly on a null
        /// dictionary or an unknown equipment id, before any seeding.
        /// </summary>
        public void CalculateEquipmentAttributes(AttributeCalculator.Equipment equipment, ref Dictionary<int, double> attributes)
        {
            if (attributes == null)
                return;

            var equipmentConfig = _configDB.EquipmentConfig.GetEquipmentById(equipment.id);
            if (equipmentConfig == null)
                return;

            // Passing false keeps totals from earlier pieces; only seed keys that are absent are
            // set to 0.
            InitAttribute(attributes,false);


            // Growth entries of one type add up here, unlike the avatar path, which assigns; types
            // outside the seeded keys are dropped.
            foreach (GrowthAttribute attributeCfg in equipmentConfig.growthAttributes)
            {
                if (attributes.ContainsKey(attributeCfg.type))
                    attributes[attributeCfg.type] += attributeCfg.GetValue(equipment.level);
            }

            //突破对装备基础属性加成的计算
            var qualityLevel = equipment.qualityLevel;
            // The quality level comes from the equipment instance, not from its config entry.
            var breakthroughSetting = CfgDB.EquipmentConfig.GetBreakthroughSettingByQualityLevel(qualityLevel);
            if (breakthroughSetting != null)
            {
                // Example: with factor 1.21 and a growth value of 100 at this level, the loop
                // below adds 21, giving 121 for that type if nothing else contributed.
                var factor = CalculateBreakthroughFactor(breakthroughSetting, equipment.breakThroughtTimes);

                foreach (var type in breakthroughSetting.affectAttributeTypes)
                {
                    // A type listed twice in affectAttributeTypes receives the bonus twice.
                    if (attributes.ContainsKey(type))
                    {
                        // Each growth entry of this type is raised by the factor once.
                        foreach (GrowthAttribute attributeCfg in equipmentConfig.growthAttributes)
                        {
                            if (attributeCfg.type == type)
                            {
                                // Adds only this piece's growth times (factor - 1), leaving what
                                // earlier equipment added into the shared dictionary as it was.
                                attributes[type] += attributeCfg.GetValue(equipment.level) * (factor - 1);
                            }
                        }
                    }
                }
            }

            // Stone values are added flat after breakthrough, so the factor never scales them; the
            // list can be null because the constructor stores whatever it is given.
            if (equipment.stoneAttributes != null)
            {
                foreach (var attribute in equipment.stoneAttributes)
                {
                    if (attributes.ContainsKey(attribute.type))
                        attributes[attribute.type] += attribute.value;
                }
            }


            // Rounds keys below 16 across the whole shared dictionary, including totals from
            // earlier pieces, after every piece.
            SaveRestrictAttribute(ref attributes);
        }

        /// <summary>
        /// Multiplies one term for each breakthrough entry found for times 0 through times
        /// inclusive; each term asks its entry for GetAttributeFactor(times), with the full count
        /// rather than the loop index. Each term is clamped at 0, so a factor below -1 zeroes the
        /// product instead of flipping its sign. Example: times 1, with entries at 0 and 1 both
        /// returning 0.1, gives 1.1 × 1.1 = 1.21; a null setting or no entries gives 1.
        /// </summary>
        public float CalculateBreakthroughFactor(BreakthroughSetting breakthroughSetting,int times)
        {
            float factor = 1.0f;
            if (breakthroughSetting != null)
            {
                for (int i = 0; i <= times; ++i)
                {
                    BreakthroughSetting.Breakthrough breakthrough = breakthroughSetting.GetBreakthoughtByTimes(i);
                    if (breakthrough != null)
                    {
                        float attributeFactor = System.Math.Max(0, 1 + breakthrough.GetAttributeFactor(times));
                        factor *= attributeFactor;
                    }
                }
            }

            return factor;
        }

        /// <summary>
        /// Passes no friend or own modifier sets, so the final challenge stage is skipped.
        /// </summary>
        public List<AttributeCalculator.Attribute> CalculateAvatarAttributes(AttributeCalculator.Avatar avatar, List<AttributeCalculator.Avatar> assistants, List<int> equippedAvatars)
        {
            return CalculateAvatarAttributes(avatar, assistants, equippedAvatars, null, null);
        }

        /// <summary>
        /// The bool result of the ref overload is dropped, so an unknown avatar id simply yields an
        /// empty list.
        /// </summary>
        public List<AttributeCalculator.Attribute> CalculateAvatarAttributes(AttributeCalculator.Avatar avatar, List<AttributeCalculator.Avatar> assistants, List<int> equippedAvatars, PropertyModifierSet friendModifierset, PropertyModifierSet mineModifierset)
        {
            Dictionary<int, double> dict = new Dictionary<int, double>();
            CalculateAvatarAttributes(avatar, assistants, equippedAvatars, friendModifierset, mineModifierset, ref dict);
            List<AttributeCalculator.Attribute> attributes = new List<Attribute>();
            foreach (var kv in dict)
            {
                attributes.Add(new Attribute(kv.Key, kv.Value));
            }
            return attributes;
        }


        /// <summary>
        /// Stage order matters. Breakthrough multiplies only base plus growth, training is added
        /// afterwards and is not scaled, and the percentage modifiers of each later stage scale
        /// everything accumulated before them. Returns false and leaves the dictionary untouched on
        /// a null dictionary or an unknown avatar id.
        /// </summary>
        public bool CalculateAvatarAttributes(AttributeCalculator.Avatar avatar, List<AttributeCalculator.Avatar> assistants, List<int> equippedAvatars, PropertyModifierSet friendModifierset, PropertyModifierSet mineModifierset, ref Dictionary<int, double> attributes)
        {
            if (attributes == null)
                return false;
            var avatarConfig = _configDB.AvatarConfig.GetAvatarById(avatar.id);
            if (avatarConfig == null)
                return false;
            //初始化属性为0
            InitAttribute(attributes, true);            

            //计算基础属性加成
            foreach (var baseAttribute in _configDB.GameConfig.combatSetting.baseAttributes)
            {
                // Base values are assigned, not added, and only to seeded keys.
                if (attributes.ContainsKey(baseAttribute.type))
                    attributes[baseAttribute.type] = baseAttribute.value;
            }

            //计算基础属性成长引起的属性变化
            foreach (GrowthAttribute attributeCfg in avatarConfig.growthAttributes)
            {
                // Also assignment: a growth entry replaces the base value of the same type instead
                // of adding to it, and among several growth entries of one type the last wins.
                if (attributes.ContainsKey(attributeCfg.type))
                    attributes[attributeCfg.type] = attributeCfg.GetValue(avatar.level);
            }

            //突破对角色基础属性加成的计算
            var qualityLevel = CfgDB.AvatarConfig.GetAvatarById(avatar.id).qualityLevel;
            // Quality is read from the avatar's config, whereas equipment carries its own
            // qualityLevel.
            var breakthroughSetting = CfgDB.AvatarConfig.GetBreakThroughSettingByQualityLevel(qualityLevel);
            if (breakthroughSetting != null)
            {
                var factor = CalculateBreakthroughFactor(breakthroughSetting, avatar.breakthroughTimes);

                foreach (var type in breakthroughSetting.affectAttributeTypes)
                {
                    if (attributes.ContainsKey(type))
                    {
                        // Multiplies the whole current value, base included; example: growth 200
                        // with factor 1.21 gives 242.
                        attributes[type] *= factor;
                    }
                }
            }
            SaveRestrictAttribute(ref attributes);
            


            //计算训练加成
            foreach (var factor in _configDB.GameConfig.trainingFactors)
            {
                // Trainings the avatar lacks are skipped; if it holds several of one type,
                // GetTraining returns the first.
                var training = avatar.GetTraining(factor.attributeType);
                if (training == null)
                {
                    continue;
                }
                // Added after rounding and after breakthrough, so it is never scaled by that
                // factor; example: factor 2 and training value 15 add 30.
                if (attributes.ContainsKey(factor.attributeType))
                    attributes[factor.attributeType] += factor.factor * training.value;
            }
            SaveRestrictAttribute(ref attributes);

            //查找符合条件的相互作用
            List<PropertyModifier> assembleModifiers = new List<PropertyModifier>();

            // With no equipped-avatar list, no assemble is checked at all; assistant calculations
            // take this path, and meridians below still apply.
            if (equippedAvatars != null)
            {
                foreach (var assembleCfg in avatarConfig.assembleSettings)
                {
                    if (!CheckAvatarAssemble(assembleCfg, avatar, equippedAvatars))
                    {
                        continue;
                    }

                    //属性加成
                    CombineModifierModule(assembleCfg.modifierSet.modifiers, assembleModifiers);
                }
            }

            //计算和相互作用有关的属性加成
            foreach (var meridian in avatar.meridians)
            {
                // Meridian modifiers share the list with assemble modifiers, so entries with
                // matching attribute and modify type merge into one before they are applied.
                CombineModifierModule(meridian.modifiers, assembleModifiers);
            }
            // Flat terms across the merged list apply before any percentage term; see
            // CalculateAttributes.
            CalculateAttributes(assembleModifiers,attributes);
            SaveRestrictAttribute(ref attributes);



            //计算技能引起的属性变化
            var skillModifiers = new List<PropertyModifier>();
            foreach (var skill in avatar.skills)
            {                
                // A skill with no modifier set for its id and level contributes nothing.
                var skillModifierSet = _configDB.ActionConfig.GetModifierSetByIdAndLevel(skill.id, skill.level);
                if (skillModifierSet == null)
                {
                    continue;
                }
                CombineModifierModule(skillModifierSet.modifiers, skillModifiers);
            }
            // Skill percentages multiply the total built so far, assemble and meridian effects
            // included. After this point attributes is not passed to SaveRestrictAttribute again,
            // so this and the friend step can leave fractions on keys below 16.
            CalculateAttributes(skillModifiers, attributes);


            //计算装备引起的属性变化
            List<int> equipments = new List<int>();
            // Equipment totals live in their own dictionary so that suite percentages scale only
            // what equipment gives, not the avatar's own values.
            Dictionary<int, double> equipmentBonusDict = new Dictionary<int, double>();
            foreach (var equipment in avatar.equipments)
            {
                equipments.Add(equipment.id);
                // Every piece adds into the same dictionary; the first piece found in config seeds
                // it with zero keys.
                CalculateEquipmentAttributes(equipment, ref equipmentBonusDict);
            }
            SaveRestrictAttribute(ref equipmentBonusDict);

            List<PropertyModifier> equipmentModifiers = new List<PropertyModifier>();
            // Suite tiers are judged only from this avatar's equipment ids.
            foreach (var assemble in CheckEquipmentSuiteAssemble(equipments))
            {
                CombineModifierModule(assemble.modifierSet.modifiers, equipmentModifiers);
            }
            // Flat suite terms can raise an equipment total from 0 to its floor of 1 or 0, as
            // CalculateAttributes clamps after every step.
            CalculateAttributes(equipmentModifiers, equipmentBonusDict);
            SaveRestrictAttribute(ref equipmentBonusDict);
            foreach (var kv in equipmentBonusDict)
            {
                // Only keys the avatar map already holds receive equipment totals.
                if (attributes.ContainsKey(kv.Key))
                    attributes[kv.Key] += kv.Value;
            }

            //辅助神将带来的属性影响
            if (assistants != null)
            {                
                // Unlike earlier stages, assistant bonuses also create keys the avatar map lacks.
                var bonus = GetAssistantsAttributesBonus(assistants);
                foreach (var kv in bonus)
                {                    
                    if (attributes.ContainsKey(kv.Key))
                    {
                        attributes[kv.Key] += kv.Value;
                    }
                    else
                    {
                        attributes[kv.Key] = kv.Value;
                    }
                }
            }

            //挑战时加上伙伴的加成
            if (friendModifierset != null)
            {
                // Friend and own modifiers are gathered into one list as they are, without
                // merging, so equal entries apply as separate steps: two +10% terms give ×1.1 ×
                // 1.1 here. Own modifiers are used only when a friend set is present.
                List<PropertyModifier> modifiers = new List<PropertyModifier>();
                for (int i = 0; i < friendModifierset.modifiers.Count; i++)
                {
                    modifiers.Add(friendModifierset.modifiers[i]);
                }
                if (mineModifierset != null)
                {
                    for (int i = 0; i < mineModifierset.modifiers.Count; i++)
                    {
                        modifiers.Add(mineModifierset.modifiers[i]);
                    }
                }
                CalculateAttributes(modifiers, attributes);
            }

            return true;
        }
        /// <summary>
        /// For each assistant in a known cheer position, computes that assistant's attributes alone
        /// and, for each percentage (modifyType 3) attribute modifier of the position, adds that
        /// share of the assistant's value. Example: assistant attack 1000 and a position value of
        /// 0.1 add 100. The list must be non-null, since it is enumerated directly.
        /// </summary>
        public Dictionary<int, double> GetAssistantsAttributesBonus(List<AttributeCalculator.Avatar> assistants)
        {
            Dictionary<int, double> bonus = new Dictionary<int, double>();
            Dictionary<int, double> attributes = new Dictionary<int, double>();

            foreach (var assistant in assistants)
            {
                var cheerPositionCfg = _configDB.AvatarConfig.GetCheerPosition(assistant.cheerPosition);
                if (cheerPositionCfg == null)
                {                    
                    continue;
                }                    

                // Reused buffer; clearing it means an assistant with an unknown id leaves it empty
                // and adds nothing.
                attributes.Clear();
                // Null assistants and equipped avatars stop the recursion at one level and skip
                // assemble checks for the assistant.
                CalculateAvatarAttributes(assistant, null, null, null, null, ref attributes);

                foreach (var modifier in cheerPositionCfg.modifiers)
                {
                    // Only attribute modifiers count.
                    if (modifier.type != 1)
                        continue;

                    
                    // Flat position modifiers are ignored; only percentage shares of the
                    // assistant's value are used.
                    if (modifier.modifyType != 3)
                        continue;


                    if (attributes.ContainsKey(modifier.attributeType))
                    {                    
                        if (bonus.ContainsKey(modifier.attributeType))
                        {
                            bonus[modifier.attributeType] += attributes[modifier.attributeType] * modifier.attributeValue;
                        }
                        else
                        {
                            bonus[modifier.attributeType] = attributes[modifier.attributeType] * modifier.attributeValue;
                        }                                
                    }                                                
                }                
            }
            // Rounds keys below 16 once, over the summed bonus, not per assistant.
            SaveRestrictAttribute(ref bonus);
            return bonus;
        }

        /// <summary>
        /// Runs two passes so every flat (modifyType 2) term applies before any percentage
        /// (modifyType 3) term, whatever their order in the list: result = (value + flats) ×
        /// product of (1 + pct). Example: 100 with +20 and +50% gives 180. Other modify types,
        /// non-attribute modifiers and keys absent from the dictionary are ignored. Returns false
        /// only on null input, and every caller ignores the result.
        /// </summary>
        private bool CalculateAttributes(List<PropertyModifier> modifiers, Dictionary<int, double> attributes)
        {
            if (modifiers == null || attributes == null)
            {
                return false;
            }

            foreach (var modifier in modifiers)
            {
                if (modifier.type != 1) // 只处理属性类型的modifier
                {
                    continue;
                }
                if (modifier.modifyType == 2) //基础加成
                {
                    if (attributes.ContainsKey(modifier.attributeType))
                    {
                        // Keys above 16 are floored at 0 and keys up to 16 at 1 after each step;
                        // example: 10 with a flat -30 becomes 1 for key 5 but 0 for key 32.
                        if (modifier.attributeType > 16)
                            attributes[modifier.attributeType] = System.Math.Max(0d, attributes[modifier.attributeType] + modifier.attributeValue);
                        else
                            attributes[modifier.attributeType] = System.Math.Max(1d, attributes[modifier.attributeType] + modifier.attributeValue);
                    }
                }
            }

            foreach (var modifier in modifiers)
            {
                if (modifier.type != 1) // 只处理属性类型的modifier
                {
                    continue;
                }
                if (modifier.modifyType == 3) //增益加成
                {
                    if (attributes.ContainsKey(modifier.attributeType))
                    {
                        // The same floors apply to percentages, so a -100% term leaves 1 on keys
                        // up to 16 and 0 above.
                        if (modifier.attributeType > 16)
                            attributes[modifier.attributeType] = System.Math.Max(0d, attributes[modifier.attributeType] * (1f + modifier.attributeValue));
                        else
                            attributes[modifier.attributeType] = System.Math.Max(1d, attributes[modifier.attributeType] * (1f + modifier.attributeValue));
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// True only when every requirement marked required is met and at least one requirement of
        /// any kind is met; an empty requirement list gives false. Example: required A met and
        /// optional B unmet gives true; A unmet gives false whatever B is.
        /// </summary>
        public bool CheckAvatarAssemble(AvatarConfig.AssembleSetting assembleCfg, AttributeCalculator.Avatar avatar, List<int> avatarResList)
        {
            bool canAssemble = false;

            for (int i = 0; i < assembleCfg.requirements.Count; ++i)
            {
                AvatarConfig.AssembleSetting.Requirement requirementCfg = assembleCfg.requirements[i];

                if (CheckAvatarAssemble(requirementCfg,avatar,avatarResList))
                {
                    canAssemble = true;
                }
                else if (requirementCfg.required)
                {
                    // Stops at the first required entry that is not met.
                    return false;
                }
            }

            return canAssemble;
        }

        /// <summary>
        /// Type 1 looks for the value among the given avatar ids, type 2 among the avatar's
        /// equipment ids and type 3 among its skill ids; any other type gives false. A null list
        /// gives false for every type, even the ones that never read it.
        /// </summary>
        public bool CheckAvatarAssemble(AvatarConfig.AssembleSetting.Requirement requirementCfg, AttributeCalculator.Avatar avatar, List<int> avatarResList)
        {
            if (avatarResList == null)
            {
                return false;
            }

            switch (requirementCfg.type)
            {
                case 1:
                    {
                        foreach (var resAvatarId in avatarResList)
                        {
                            if (resAvatarId == requirementCfg.value)
                            {
                                return true;
                            }
                        }
                        return false;
                    }                    
                case 2:
                    {
                        foreach (var equipment in avatar.equipments)
                        {
                            if (equipment.id == requirementCfg.value)
                            {
                                return true;
                            }
                        }
                    }                    
                    return false;
                case 3:
                    {
                        foreach (var skill in avatar.skills)
                        {
                            if (skill.id == requirementCfg.value)
                            {
                                return true;
                            }
                        }
                        return false;
                    }                    
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Counts equipped pieces per suite, keyed by the suite object from config, then returns
        /// every tier whose requiredCount the count reaches, so four pieces of one suite unlock
        /// both a two-piece and a four-piece tier. Ids missing from config or without a suite are
        /// skipped, and an id listed twice counts twice.
        /// </summary>
        public List<EquipmentConfig.Suite.Assemble> CheckEquipmentSuiteAssemble(List<int> equipmentList)
        {
            Dictionary<EquipmentConfig.Suite, int> suiteCounter = new Dictionary<EquipmentConfig.Suite, int>();

            foreach(int equipmentId in equipmentList)
            {
                EquipmentConfig.Equipment equipment = _configDB.EquipmentConfig.GetEquipmentById(equipmentId);
                if (equipment == null)
                {
                    continue;
                }

                if (equipment.suite == null)
                {
                    continue;
                }
                if (!suiteCounter.ContainsKey(equipment.suite))
                    suiteCounter[equipment.suite] = 0;
                suiteCounter[equipment.suite]++;
            }

            List<EquipmentConfig.Suite.Assemble> assembles = new List<EquipmentConfig.Suite.Assemble>();
            foreach (var kv in suiteCounter)
            {
                foreach (var assemble in kv.Key.assembles)
                {
                    if (assemble.requiredCount <= kv.Value)
                    {
                        assembles.Add(assemble);
                    }
                }
            }

            return assembles;
        }

        // 为了报服务器方便，需要确保一些关键属性字段的初始化
        private void InitAttribute(Dictionary<int, double> attributes,bool avatar)
        {
            // Avatar calls start from an empty map; equipment calls keep prior totals. These
            // fourteen keys are the only ones most later steps will write, because they skip
            // absent keys, so a new attribute type only takes part once it is seeded here. Keys 1
            // to 6 get rounded; keys 32 to 40 keep fractions and floor at 0.
            if(avatar)
                attributes.Clear();
            InitOrNoChangeAttribute(attributes, 1);
            InitOrNoChangeAttribute(attributes, 2);
            InitOrNoChangeAttribute(attributes, 4);
            InitOrNoChangeAttribute(attributes, 5);
            InitOrNoChangeAttribute(attributes, 6);
            
            InitOrNoChangeAttribute(attributes, 32);
            InitOrNoChangeAttribute(attributes, 33);
            InitOrNoChangeAttribute(attributes, 34);
            InitOrNoChangeAttribute(attributes, 35);
            InitOrNoChangeAttribute(attributes, 36);
            InitOrNoChangeAttribute(attributes, 37);
            InitOrNoChangeAttribute(attributes, 38);
            InitOrNoChangeAttribute(attributes, 39);
            InitOrNoChangeAttribute(attributes, 40);
        }

        /// <summary>
        /// Writes 0 only when the key is absent, leaving any accumulated value alone.
        /// </summary>
        private void InitOrNoChangeAttribute(Dictionary<int, double> attributes,int type)
        {
            if (!attributes.ContainsKey(type))
                attributes[type] = 0;
        }
        
        /// <summary>
        /// Merges each incoming modifier into the entry with the same attributeType and modifyType
        /// by summing attributeValue, or else appends what PropertyModifier.CopyFrom returns. The
        /// type field is not compared, and if several entries match, the last one found receives
        /// the sum. Summing means two +10% terms act as one +20% (×1.2), not ×1.21.
        /// </summary>
        private void CombineModifierModule(List<PropertyModifier> moduleModifiers, List<PropertyModifier> calculateModifiers)
        {
            foreach (var modifier in moduleModifiers)
            {
                PropertyModifier merger = null;
                foreach (var calModifier in calculateModifiers)
                {
                    if (calModifier.attributeType == modifier.attributeType &&
                        calModifier.modifyType == modifier.modifyType)
                    {
                        merger = calModifier;
                    }
                }
                    
                if (merger != null)
                {
                    // Changes the entry held in calculateModifiers; every such list is a local one
                    // filled only through this method's CopyFrom branch.
                    merger.attributeValue += modifier.attributeValue;
                }
                else
                {
                    var newM = PropertyModifier.CopyFrom(modifier);
                    calculateModifiers.Add(newM);
                }
            }
        }
        /// <summary>
        /// Rounds every key below 16 to a whole number, halves away from zero; key 16 and above
        /// keep fractions. The keys are copied to a list first so the loop writes into the
        /// dictionary without enumerating it at the same time.
        /// </summary>
        private static void SaveRestrictAttribute(ref Dictionary<int, double> attributes)
        {
            List<int> keys = new List<int>(attributes.Keys);
            
            foreach (var key in keys)
            {
                if (key < 16)
                {
                    attributes[key] = IsNormalPlus(attributes[key]);
                }
            }
        }
        /// <summary>
        /// The int cast truncates toward zero, so adding 0.5 to the magnitude rounds to nearest:
        /// 2.5 gives 3, 2.4 gives 2, -2.5 gives -3 and 0 gives 0.
        /// </summary>
        private static int IsNormalPlus(double attributeValue)
        {
            if (attributeValue > 0)
                return (int) (attributeValue + 0.5);
            return -(int) (System.Math.Abs(attributeValue) + 0.5);
        }
        /// <summary>
        /// Pair of attribute type and value, used for results and for stone bonuses on equipment.
        /// </summary>
        public class Attribute
            {
                public Attribute(int type, double value)
                {
                    this.type = type;
                    this.value = value;
                }

                public int type;
                public double value;
            }

            /// <summary>
            /// Input snapshot of one avatar; its lists start empty and are looped over without null
            /// checks, so they must stay non-null.
            /// </summary>
            public class Avatar
            {
                public int id;
                public int level;
                public int breakthroughTimes;
                /// <summary>
                /// Read only when this avatar is passed as an assistant, to pick its cheer position
                /// config.
                /// </summary>
                public int cheerPosition;



                public List<Training> trainings = new List<Training>();
                public List<Meridian> meridians = new List<Meridian>();
                public List<AttributeCalculator.Equipment> equipments = new List<AttributeCalculator.Equipment>();
                public List<Skill> skills = new List<Skill>();

                public Avatar(int id,int level,int breakthroughtTimes,int cheerPosition)
                {
                    this.id = id;
                    this.level = level;
                    this.breakthroughTimes = breakthroughtTimes;
                    this.cheerPosition = cheerPosition;
                }

                /// <summary>
                /// Linear search that returns the first training of the given type, or null.
                /// </summary>
                public Training GetTraining(int attributeType)
                {
                    foreach (var training in trainings)
                    {
                        if (training.type == attributeType)
                        {
                            return training;
                        }
                    }
                    return null;
                }


            }

            /// <summary>
            /// The constructor replaces the default empty stone list with its argument, which may
            /// be null; the calculation checks for that.
            /// </summary>
            public class Equipment
            {
                public Equipment(int id, int level, int breakThroughtTimes, int qualityLevel, List<Attribute> stoneAttributes)
                {
                    this.id = id;
                    this.level = level;
                    this.breakThroughtTimes = breakThroughtTimes;
                    this.qualityLevel = qualityLevel;
                    this.stoneAttributes = stoneAttributes;
                }

                /// <summary>
                /// Used for the config lookup, suite counting and type-2 assemble requirements.
                /// </summary>
                public int id;
                public int level;
                public int breakThroughtTimes;
                /// <summary>
                /// Selects the breakthrough setting for this piece.
                /// </summary>
                public int qualityLevel;
                public List<Attribute> stoneAttributes = new List<Attribute>();
            }

            /// <summary>
            /// Its modifiers are merged with assemble modifiers and must be non-null, since they
            /// are enumerated.
            /// </summary>
            public class Meridian
            {
                public Meridian(List<PropertyModifier> modifiers)
                {
                    this.modifiers = modifiers;
                }

                public List<PropertyModifier> modifiers;
            }

            /// <summary>
            /// Id and level select a modifier set; the id also matches type-3 assemble
            /// requirements.
            /// </summary>
            public class Skill
            {
                public int id;
                public int level;

                public Skill(int id, int level)
                {
                    this.id = id;
                    this.level = level;
                }
            }

            /// <summary>
            /// Its value is multiplied by the configured factor for the same attribute type and
            /// added flat.
            /// </summary>
            public class Training
            {
                public Training(int type, float value)
                {
                    this.type = type;
                    this.value = value;
                }

                public int type;
                public float value;
            }
    }
}
