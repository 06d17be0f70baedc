/*
 * Builds every atlas's item templates once and serves per-level selections from them. The
 * constructor makes 16 templates per atlas for 8 sequel, 27 const and 2 blocker atlases. It keeps
 * the atlases that GlobalSettings selects, checks each of them against the asset bundle, and
 * groups templates into BananaModeKits from the tag XML. GetItemTemplateCollection then returns
 * templates from the level's chosen atlases, the blockers shuffled by a level-seeded Random, and
 * the kit picked by the start settings. ItemInfo and ItemProgress hold per-item creation data and
 * saved state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic {
  // Реализация Fly Weight Pattern
  // Класс отвечает за подготовку всех нужных данных об объектах
  public class ItemDatabase {
    const int SequelAtlasCount = 8;
    const int ConstAtlasCount = 27;
    const int BlockerAtlasCount = 2;

    // Класс, хранящий информацию о созданных объектах класса ItemTemplate
    class AtlasCollection {
      public readonly string AtlasName;
      public readonly List<ItemTemplate> ItemTemplateList;

      public AtlasCollection(string atlasName, List<ItemTemplate >
      itemTemplateList)
      {
        AtlasName = atlasName;
        ItemTemplateList = itemTemplateList;
      }
    }

    struct BananaModeKit {
      public readonly int TotalCount;
      public readonly List<ItemTemplate> UsedItemTemplateList;
      /// <summary>
      /// Every kit built in the constructor gets a new empty list here.
      /// </summary>
      public readonly List<ItemTemplate> ExcludedtemTemplateList;

      public BananaModeKit(int totalCount, List<ItemTemplate>
      usedItemTemplateList, List<ItemTemplate> excludedtemTemplateList)
      {
        TotalCount = totalCount;
        UsedItemTemplateList = usedItemTemplateList;
        ExcludedtemTemplateList = excludedtemTemplateList;
      }

      public int UsedItemCount {
        get {
          return UsedItemTemplateList.Count;
        }
      }

      public int UsedItemRate {
        get {
          // Integer percentage truncated toward zero: 12 of 16 gives 75, 1 of 3 gives 33; a
          // TotalCount of zero throws DivideByZeroException.
          return 100 * UsedItemCount / TotalCount;
        }
      }
    }

    readonly GlobalSettings GlobalSettings;
    readonly List<AtlasCollection> ConstAtlasList;
    readonly List<AtlasCollection> SequelAtlasList;
    readonly List<AtlasCollection> BlockerAtlasCollection;
    readonly List<AtlasCollection> CurrentSequelAtlasList;
    readonly List<AtlasCollection> CurrentBlockerAtlasList;
    readonly Dictionary<int, BananaModeKit> BananaModeKitList;
    public readonly ItemTemplate StarItemTemplate;

    // Конструктор функции, выполняющий подготовку всех параметров, которые
    // были доступны за уровень и в пределах всего приложения
    public ItemDatabase(GlobalSettings globalSettings, AssetBundleManager
    assetBundleManager, IResourceLoader resourceLoader)
    {
      GlobalSettings = globalSettings;
      StarItemTemplate = new ItemTemplate("star", new Vector2(0.0f, 0.0f),
        new Vector2(1.0f, 1.0f));
      SequelAtlasList = SequelAtlasCount.Traverse().Select(
        i => "atlas_seq_" + i.Digit2()).Select(GenerateAtlasCollection)
        .ToList();
      ConstAtlasList = ConstAtlasCount.Traverse().Select(
        i => "atlas_const_" + i.Digit2()).Select(GenerateAtlasCollection)
        .ToList();
      BlockerAtlasCollection = BlockerAtlasCount.Traverse().Select(
        i => "atlas_blocker_" + i.Digit2()).Select(GenerateAtlasCollection)
        .ToList();
      // Selected sequel atlases come first and selected const atlases are appended, so indices
      // into this list cover both; with three sequel entries, index 3 is the first const atlas.
      CurrentSequelAtlasList = GlobalSettings.SequelAtlasList.Select(
        i => SequelAtlasList[i]).Concat(GlobalSettings.ConstAtlasList.Select(
        i => ConstAtlasList[i])).ToList();
      CurrentBlockerAtlasList = GlobalSettings.BlockerAtlasList.Select(
        i => BlockerAtlasCollection[i]).ToList();
      // Construction fails at once if any selected sequel, const or blocker atlas has no path in
      // the asset bundle.
      foreach (var collection in CurrentSequelAtlasList.Concat(
      CurrentBlockerAtlasList))
      {
        var path = assetBundleManager.GetPath(AssetBundleManager.AssetType
          .Atlas, collection.AtlasName);
        if (path.IsNothing) {
          throw new Exception(string.Format("There is no atlas '{0}' in " +
            "asset bundle ", collection.AtlasName));
        }
      }

      Dictionary<int, Tag> tagList = new Dictionary<int, Tag>();
      XmlHelper.LoadFromXmlAdd(tagList, resourceLoader
        .ReadAllText("ItemCollectionTag.xml"));
      // FindItemTemplate is enumerated here through ToList, so it depends on
      // CurrentSequelAtlasList already being set above.
      BananaModeKitList = tagList.Values.ToDictionary(tag => tag.Id,
        tag => new BananaModeKit(tag.ItemPairList.Count,
        FindItemTemplate(tag.ItemPairList).ToList(),
        new List<ItemTemplate>()));
    }

    IEnumerable<ItemTemplate> FindItemTemplate(IEnumerable< Tag.ItemPair>
    itemPairList)
    {
      foreach (Tag.ItemPair itemPair in itemPairList) {
        // Pairs naming an atlas outside the current selection are skipped silently; an ItemIndex
        // outside 0 to 15 throws.
        var atlasCollection = CurrentSequelAtlasList.Find(a =>
          a.AtlasName == itemPair.AtlasName);
        if (atlasCollection != null) {
          yield return atlasCollection.ItemTemplateList[itemPair.ItemIndex];
        }
      }
    }

    static AtlasCollection GenerateAtlasCollection(string atlasName) {
      var itemTemplateList = new List<ItemTemplate>();
      // x is the outer loop, so a template's list index is x*4 + y; for example, x=1, y=2 is index
      // 6.
      foreach (int x in 4.Traverse()) {
        foreach (int y in 4.Traverse()) {
          itemTemplateList.Add(new ItemTemplate(atlasName, x, y, 4, 4));
        }
      }
      return new AtlasCollection(atlasName, itemTemplateList);
    }

    // Функция, возвращающая объект ItemTemplateCollection, в котором для
    // заданного уровня указано, какие доступны объекты
    public ItemTemplateCollection
    GetItemTemplateCollection(HogStartSettings startSettings)
    {
      // UsedAtlasList indexes the combined sequel-then-const list built in the constructor.
      var atlasCollectionList = startSettings.UsedAtlasList.Select(
        i => CurrentSequelAtlasList[i]).ToList();
      var itemTemplateList = new List<ItemTemplate>();
      var blockerTemplateList = new List<ItemTemplate>();
      foreach (AtlasCollection atlasCollection in
      atlasCollectionList) {
        itemTemplateList.AddRange(atlasCollection.ItemTemplateList);
      }
      foreach (AtlasCollection atlasCollection in CurrentBlockerAtlasList) {
        blockerTemplateList.AddRange(atlasCollection.ItemTemplateList);
      }
      // The Random is seeded with a value from GetTotalHogSublevel for the level index instead of
      // the clock, so the seed is the same every time a level is loaded.
      blockerTemplateList.Shuffle(new System.Random(StartSettingsGeneratorHelper
        .GetTotalHogSublevel(startSettings.LevelIndex)));
      // The kit's stored lists are passed directly, not copied; a BananaModeIndex with no matching
      // tag Id throws KeyNotFoundException.
      return new ItemTemplateCollection(itemTemplateList,
        blockerTemplateList, BananaModeKitList[startSettings.BananaModeIndex]
        .UsedItemTemplateList, BananaModeKitList[startSettings
        .BananaModeIndex].ExcludedtemTemplateList);
    }
  }

  // Класс, который хранит в себе конкретные значения объекта, по которым
  // будет создаваться сам объект
  public class ItemInfo {
    public readonly ItemTemplate ItemTemplate;
    public readonly ParamValueVariant SetParamValue;
    public readonly ParamValueVariant SizeValue;
    public readonly ParamValueVariant ColorValue;
    public readonly ParamValueVariant SplitValue;
    public readonly ItemColorInfo ItemColorInfo;

    // Конструктор класса, подготавливающий все нужные для создания объекта
    // данные
    public ItemInfo(ItemTemplate itemTemplate, ParamValueVariant
    setParamValue, ParamValueVariant sizeValue, ParamValueVariant colorValue,
    ParamValueVariant splitValue, ItemColorInfo itemColorInfo)
    {
      ItemTemplate = itemTemplate;
      SetParamValue = setParamValue;
      SizeValue = sizeValue;
      ColorValue = colorValue;
      SplitValue = splitValue;
      ItemColorInfo = itemColorInfo;
    }
  }

  // Класс, который хранит историю объекта после его создания, с его
  // помощью можно создавать новые объекты из файла сохранения
  public class ItemProgress {
    public readonly HogProgress HogProgress;
    public readonly ItemInfo ItemInfo;
    public readonly ItemType ItemType;
    public int Index;
    public int Layer;
    public Vector3 Position;
    public Vector3 Scale;
    public int Rotation;
    public bool Picked;
    public bool Visible;
    /// <summary>
    /// This list and HideAfterItemPicked start as null, because the constructor does not create
    /// them.
    /// </summary>
    public List<ItemProgress> ShowAfterItemPicked;
    public List<ItemProgress> HideAfterItemPicked;
    public bool ShowAfterPick;
    public bool Bubble;

    // Конструктор, подготавливающий ItemProgress для дальнейшего создания
    // объектов из файла сохранения
    public ItemProgress(ItemInfo itemInfo, ItemType itemType, int index, HogProgress hogProgress) {
      ItemInfo = itemInfo;
      ItemType = itemType;
      Index = index;
      HogProgress = hogProgress;
    }
  }
}
