/*
 * Groups TE3Operation objects into weighted draws. AddGacha copies each operation's gacha data.
 * Operations with no box name go directly into the result list, and the rest are keyed by box and
 * tag. Operations sharing a key are gathered together and their weights added up; an untagged
 * operation gets a fresh unique tag, so it forms an entry of its own. GachaPom then picks one tag
 * for each distinct box, with probability weight divided by the box total, and appends that tag's
 * operations to the result list. The result list is one instance kept for the object's lifetime,
 * so every call appends to it and returns the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TE3BaseLibraries
{
    public class TE3GachaBox
    {
        public Dictionary<TE3Gacha, List<TE3Operation>> Tags { get; set; } = new Dictionary<TE3Gacha,List<TE3Operation>>();
        /// <summary>
        /// Starts as "_" and only grows, e.g. to "__", when the current value is already used as a
        /// tag in any box.
        /// </summary>
        private string LastUniqueTag { get; set; } = "_";
        private readonly List<TE3Operation> ret = new List<TE3Operation>();

        public TE3GachaBox(List<TE3Operation> t3s)
        {
            AddGacha(t3s);
        }

        public TE3GachaBox() 
        {
        }

        public List<TE3Operation> GachaPom()
        {
            try
            {
                // Distinct box names are materialized first, giving one draw per box.
                foreach (var boxname in Tags.Keys.Select(x => x.GachaBoxName).Distinct().ToList())
                {
                    List<TE3Gacha> gachas = Tags.Keys.Where(x => x.GachaBoxName == boxname).ToList();
                    if (gachas.Count > 0)
                    {
                        //合計の重さから、重さの乱数を発生させる
                        int LoadSum = gachas.Sum(x => x.GachaWeight);
                        // Draws 1..LoadSum inclusive; e.g. weights 30 and 70 give a seed of 1-100,
                        // where 1-30 picks the first tag.
                        int LoadSeed = MTRand.Next(1, LoadSum + 1);
                        //上の重さのガチャ要素からを抽選
                        //最初は調整する
                        TE3Gacha ans = gachas[0];

                        // With weights 30 and 70 and a seed of 45, subtracting 30 leaves 15, then
                        // subtracting 70 leaves -55, so the second tag wins. If the total weight
                        // is 0, Next(1, 1) returns 1, nothing reaches 0, and gachas[0] is kept.
                        foreach (var gacha in gachas)
                        {
                            LoadSeed -= gacha.GachaWeight;
                            if (LoadSeed <= 0)
                            {
                                ans = gacha;
                                break;
                            }
                        }

                        // All operations stored under the winning tag are appended together.
                        ret.AddRange(Tags[ans]);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }
        
        public void AddGacha(List<TE3Operation> t3s)
        {
            foreach (TE3Operation t3 in t3s)
            {
                AddGacha(t3);
            }
        }

        public void AddGacha(TE3Operation t3)
        {
            // The copy keeps the weight summing below from changing the operation's own Te3Gacha.
            TE3Gacha newg = new TE3Gacha()
            {
                GachaBoxName = string.Copy(t3.Te3Gacha.GachaBoxName),
                GachaTagName = string.Copy(t3.Te3Gacha.GachaTagName),
                GachaWeight = t3.Te3Gacha.GachaWeight,
            };

            if (newg.GachaBoxName.Length > 0)
            {
                //同一のが見つかったら追加する
                //同一がなければ新しくガチャボックスを追加する

                bool isFoundSimilar = false;

                if (newg.GachaTagName.Length == 0)
                {
                    // The generated tag is unique across every box, so an untagged operation never
                    // merges with an existing entry.
                    newg.GachaTagName = GenerateUniqueTag();
                }

                foreach (TE3Gacha key in this.Tags.Keys)
                {
                    if (key.Equals(newg))
                    {
                        Tags[key].Add(t3);
                        // Merging adds the new weight to the existing key, so two operations of
                        // weight 100 under one tag give that tag weight 200.
                        key.GachaWeight += newg.GachaWeight;
                        isFoundSimilar = true;
                        break;
                    }
                }

                if (!isFoundSimilar)
                {
                    Tags.Add(newg, new List<TE3Operation>() { t3 });
                }
            }
            else
            {
                // Operations without a box name are always included in GachaPom's result.
                ret.Add(t3);
            }
        }

        private string GenerateUniqueTag()
        {
            List<TE3Gacha> keys = Tags.Keys.ToList();

            while (IsExistsTagInKyes(LastUniqueTag, keys))
            {
                LastUniqueTag += "_";
            }

            return LastUniqueTag;
        }

        private bool IsExistsTagInKyes(string key, List<TE3Gacha> gachas)
        { 
            foreach (TE3Gacha o in gachas)
            {
                if (o.GachaTagName == key)
                    return true;
            }

            return false;
        }
    }
}
