/*
 * Chooses how an item is tinted according to the level's color mode, and returns the choice as an
 * immutable ItemColorInfo. In Mixed mode each set index keeps one random monochrome color, cached
 * in a dictionary until Clear is called. In ColorAccent mode the first single or pair position
 * stays white and full-color, while every other position gets a fresh random monochrome color. Any
 * other mode takes a hue from the value variant.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic {
  public struct ItemColorInfo {
    public readonly bool IsMonochrome;
    public readonly Color HueColor;
    /// <summary>
    /// Holds the set index that was passed to Get, which is -1 when the single-argument overload is
    /// used.
    /// </summary>
    public readonly int MonochromeColorIndex;

    public ItemColorInfo(bool isMonochrome, Color hueColor, int
    monochromeColorIndex)
    {
      IsMonochrome = isMonochrome;
      HueColor = hueColor;
      MonochromeColorIndex = monochromeColorIndex;
    }
  }

  // Реализация Factory Pattern
  // Класс отвечает за метод создания объекта ItemColorInfo
  // и за очистку списка цветов
  public class ItemColorInfoGenerator {
    readonly DataBaseLib.ColorHogMode ColorHogMode;
    readonly Dictionary<int, Color> ColorDictionary = new
      Dictionary<int, Color>();
    readonly System.Random Random;

    public ItemColorInfoGenerator(DataBaseLib.ColorHogMode colorHogMode,
    System.Random random)
    {
      ColorHogMode = colorHogMode;
      Random = random;
    }

    // Функция очистки списка цветов
    public void Clear() {
      ColorDictionary.Clear();
    }

    public ItemColorInfo Get(ParamValueVariant color) {
      // A set index of -1 skips the cache, so every call yields a fresh random color in Mixed
      // mode.
      return Get(-1, color);
    }

    public ItemColorInfo Get(int setIndex, ParamValueVariant colorValueVariant)
    {
      // This initial value is overwritten in every branch of the switch below.
      var isMonochrome = ColorHogMode == DataBaseLib.ColorHogMode
        .Mixed;
      Color hueColor = new Color();
      switch (ColorHogMode) {
        case DataBaseLib.ColorHogMode.Mixed:
          isMonochrome = true;
          // Items that share a set index get the same cached color; for example, two calls with
          // set 3 both return the color first drawn for 3.
          hueColor = GetColor(setIndex);
          break;
        case DataBaseLib.ColorHogMode.ColorAccent:
          if (colorValueVariant == ParamValueVariant.PairPosition1 ||
              colorValueVariant == ParamValueVariant.SinglePosition1) {
            isMonochrome = false;
            hueColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
          } else {
            isMonochrome = true;
            hueColor = GetColor(-1);
          }
          break;
        default:
          isMonochrome = false;
          hueColor = HogHelper.GetHueColor(colorValueVariant);
          break;
      }
      return new ItemColorInfo(isMonochrome, hueColor, setIndex);
    }

    Color GetColor(int setIndex) {
      // -1 is never stored, so these colors are drawn from the shared Random on each call.
      if (setIndex == -1) {
        return HogHelper.GetRandomMonochromeColor(Random);
      } else if (ColorDictionary.ContainsKey(setIndex)) {
        return ColorDictionary[setIndex];
      } else {
        Color color = HogHelper.GetRandomMonochromeColor(Random);
        ColorDictionary[setIndex] = color;
        return color;
      }
    }
  }
}
