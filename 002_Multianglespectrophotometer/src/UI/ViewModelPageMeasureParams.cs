/*
 * Backs a page where the user picks measurement parameters from translated group lists, edits
 * coefficients of one parameter, and builds an ordered display list. Every selection and list
 * lives in the nested UIState fields, and each method reads and replaces those values. Parameter
 * groups are matched by comparing translated enum descriptions against the selected text, so the
 * same translation must produce the list and the lookup. Coefficient edits go into a cloned
 * tolerance, and nothing reaches the application config until Apply writes both the display list
 * and that clone.
 */
using Globalization;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Multi_angle_spectrophotometer.UI
{
    public class ViewModelPageMeasureParams
    {
        public readonly UIState UiState = new UIState();
        /// <summary>
        /// Working copy of the configured tolerance, so coefficient edits stay local until Apply
        /// assigns it back.
        /// </summary>
        private readonly Tolerance tolerance = AppConfig.Instance.Tolerance.Value.Clone();

        public ViewModelPageMeasureParams()
        {
            // Group names are the translated descriptions of every EnumParamGroup value, in enum
            // order.
            UiState.ParamGroupItems.Value = Enum.GetValues(typeof(EnumParamGroup)).Cast<EnumParamGroup>().Select(v => v.GetDescription().ToMultiLanguage()).ToList();
            UiState.SelectParamGroupItem.Value = UiState.ParamGroupItems.Value.First();
            // Finds the enum value by its translated text; with no match, FirstOrDefault yields a
            // default pair, whose Value is default(EnumParamGroup).
            var paramGroup = Enum.GetValues(typeof(EnumParamGroup)).Cast<EnumParamGroup>().Select(v => new KeyValuePair<string, EnumParamGroup>(v.GetDescription().ToMultiLanguage(), v))
                .Where(v => v.Key == UiState.SelectParamGroupItem.Value).FirstOrDefault().Value;
            UiState.ParamsItems.Value = ParamConst.Instance.GetParams(paramGroup).Select(v => v.Name).ToList();
            // First() throws InvalidOperationException if the group has no parameters.
            UiState.SelectParamItems.Value = new List<string> { UiState.ParamsItems.Value.First() };
            UiState.DisplayParamsItems.Value = AppConfig.Instance.MeasureParams.Value.Select(v => v.Name).ToList();
        }

        public void ChangeParamGroup(string paramGroupStr)
        {
            // An unmatched string falls back to default(EnumParamGroup) rather than failing.
            var paramGroup = Enum.GetValues(typeof(EnumParamGroup)).Cast<EnumParamGroup>().Select(v => new KeyValuePair<string, EnumParamGroup>(v.GetDescription().ToMultiLanguage(), v))
                         .Where(v => v.Key == paramGroupStr).FirstOrDefault().Value;
            var items = ParamConst.Instance.GetParams(paramGroup).Select(v => v.Name).ToList();
            UiState.SelectParamGroupItem.Value = paramGroupStr;
            // The selection is reset to the new group's first parameter, which throws if the group
            // is empty.
            UiState.SelectParamItems.Value = new List<string> { items.First() };
            UiState.ParamsItems.Value = items;
        }

        public void ChangeSelectParams(params string[] paramNames)
        {
            UiState.SelectParamItems.Value = paramNames.ToList();
        }

        public void ChangeSelectParam(string paramName)
        {
            Console.WriteLine(paramName);
            UiState.SelectParamItem.Value = paramName;
            // The group is taken from SelectParamGroupItem, so ChangeParamGroup must run first for
            // a parameter of another group to be found.
            var selectParamGroup = Enum.GetValues(typeof(EnumParamGroup)).Cast<EnumParamGroup>().Select(v => new KeyValuePair<string, EnumParamGroup>(v.GetDescription().ToMultiLanguage(), v))
               .Where(v => v.Key == UiState.SelectParamGroupItem.Value).FirstOrDefault().Value;
            var selectParam = ParamConst.Instance.GetParam(selectParamGroup, paramName);
            // Copies the parameter's InputValue entries into a list of pairs for the property
            // editor.
            UiState.SelectParamProperty.Value = selectParam.InputValue.Select(v => new KeyValuePair<string, double>(v.Key, v.Value)).ToList();
        }

        public void ChangeSelectDisplayParams(params string[] paramNames)
        {
            UiState.SelectDisplayParamsItems.Value = paramNames.ToList();
        }

        /// <summary>
        /// Writes the value into the currently selected parameter's InputValue and mirrors the
        /// known coefficients into the local tolerance: KL, KC and KH for dE*94 and dE*00, l and c
        /// for dEcmc. Other names or properties change only InputValue; unknown parameters or
        /// properties are ignored.
        /// </summary>
        public void ChangeParamProperty(string propertyName, double value)
        {
            var paramName = UiState.SelectParamItem.Value;
            var param = ParamConst.Instance.GetParam(paramName);
            if (param != null && param.InputValue.ContainsKey(propertyName))
            {
                param.InputValue[propertyName] = value;
                if (paramName == "dE*94")
                {
                    if (propertyName == "KL")
                        tolerance.de94_KL = value;
                    else if (propertyName == "KC")
                        tolerance.de94_KC = value;
                    else if (propertyName == "KH")
                        tolerance.de94_KH = value;
                }
                else if (paramName == "dE*00")
                {
                    if (propertyName == "KL")
                        tolerance.de00_KL = value;
                    else if (propertyName == "KC")
                        tolerance.de00_KC = value;
                    else if (propertyName == "KH")
                        tolerance.de00_KH = value;
                }
                else if (paramName == "dEcmc")
                {
                    if (propertyName == "l")
                        tolerance.decmc_L = value;
                    else if (propertyName == "c")
                        tolerance.decmc_C = value;
                }
            }
        }

        /// <summary>
        /// Appends selected parameters not yet displayed, keeping the existing order and skipping
        /// duplicates.
        /// </summary>
        public void AddParam()
        {
            UiState.SelectParamItems.Value.ForEach(v =>
            {
                if (!UiState.DisplayParamsItems.Value.Contains(v))
                    UiState.DisplayParamsItems.Value.Add(v);
            });
            // The list was changed in place, so a new list instance is assigned to give the Value
            // setter a different reference.
            UiState.DisplayParamsItems.Value = new List<string>(UiState.DisplayParamsItems.Value);
        }

        public void RemoveParam()
        {
            UiState.SelectDisplayParamsItems.Value.ForEach(v =>
            {
                if (UiState.DisplayParamsItems.Value.Contains(v))
                    UiState.DisplayParamsItems.Value.Remove(v);
            });
            UiState.DisplayParamsItems.Value = new List<string>(UiState.DisplayParamsItems.Value);
        }

        /// <summary>
        /// Clears both selections and restores the display list to the default parameter names;
        /// tolerance edits are kept.
        /// </summary>
        public void RestParam()
        {
            UiState.SelectParamItems.Value = new List<string>();
            UiState.SelectDisplayParamsItems.Value = new List<string>();
            UiState.DisplayParamsItems.Value = ParamConst.Instance.DefaultParams.Select(v => v.Name).ToList();
        }

        /// <summary>
        /// Selected items go first in selection order, then the rest in their current order:
        /// display [A,B,C,D] with selection [C,A] becomes [C,A,B,D].
        /// </summary>
        public void TopUp()
        {
            var displayParams = new List<string>();
            displayParams.AddRange(UiState.SelectDisplayParamsItems.Value);
            UiState.DisplayParamsItems.Value.ForEach(v =>
            {
                if (!displayParams.Contains(v))
                    displayParams.Add(v);
            });
            UiState.DisplayParamsItems.Value = displayParams;
        }

        /// <summary>
        /// Unselected items keep their order and selected items are appended: [A,B,C,D] with
        /// selection [C,A] becomes [B,D,C,A].
        /// </summary>
        public void BottomUp()
        {
            var displayParams = new List<string>();
            UiState.DisplayParamsItems.Value.ForEach(v =>
            {
                if (!UiState.SelectDisplayParamsItems.Value.Contains(v))
                    displayParams.Add(v);
            });
            displayParams.AddRange(UiState.SelectDisplayParamsItems.Value);
            UiState.DisplayParamsItems.Value = displayParams;
        }

        /// <summary>
        /// Each selected item moves up by one. Indexes come from the unchanged original list while
        /// moves apply to the copy: [A,B,C,D] with selection [B,C] gives [B,A,C,D], then [B,C,A,D].
        /// </summary>
        public void MoveUp()
        {
            var displayParams = new List<string>(UiState.DisplayParamsItems.Value);
            foreach (var v in UiState.SelectDisplayParamsItems.Value)
            {
                int index = UiState.DisplayParamsItems.Value.FindIndex(v1 => v == v1);
                if (index != -1)
                {
                    // If any selected item is already at the top, the method returns and nothing
                    // is assigned, so earlier moves in this call are dropped as well.
                    if (index == 0)
                        return;
                    var newIndex = index - 1;
                    displayParams.Remove(v);
                    displayParams.Insert(newIndex, v);
                }
            }
            UiState.DisplayParamsItems.Value = displayParams;
        }

        public void MoveDown()
        {
            var displayParams = new List<string>(UiState.DisplayParamsItems.Value);
            // Selected items are walked last to first, so with [A,B,C,D] and selection [B,C], C
            // moves first to give [A,B,D,C], then B to give [A,D,B,C].
            for (int i = 0; i < UiState.SelectDisplayParamsItems.Value.Count; i++)
            {
                var v = UiState.SelectDisplayParamsItems.Value[UiState.SelectDisplayParamsItems.Value.Count - 1 - i];
                int index = UiState.DisplayParamsItems.Value.FindIndex(v1 => v == v1);
                if (index != -1)
                {
                    // A selected item already at the bottom ends the method with no change
                    // assigned.
                    if (index == UiState.DisplayParamsItems.Value.Count - 1)
                        return;
                    var newIndex = index + 1;
                    displayParams.Remove(v);
                    displayParams.Insert(newIndex, v);
                }
            }

            UiState.DisplayParamsItems.Value = displayParams;
        }

        /// <summary>
        /// Resolves each displayed name to its Param, drops names that resolve to null, then
        /// publishes the list and the edited tolerance to the config.
        /// </summary>
        public void Apply()
        {
            var displayParams = new List<Param>();
            UiState.DisplayParamsItems.Value.ForEach(x =>
            {
                var param = ParamConst.Instance.GetParam(x);
                if (param != null)
                    displayParams.Add(param);
            });
            AppConfig.Instance.MeasureParams.Value = displayParams;
            AppConfig.Instance.Tolerance.Value = tolerance;
        }

        /// <summary>
        /// Bound state for the page: ParamGroupItems and ParamsItems are the choices,
        /// SelectParamItems is the multi-selection used by AddParam, SelectParamItem is the single
        /// parameter whose properties are edited, and DisplayParamsItems is the ordered list that
        /// Apply stores.
        /// </summary>
        public class UIState
        {
            public readonly ObservableField<List<string>> ParamGroupItems = new ObservableField<List<string>>(new List<string>());
            public readonly ObservableField<string> SelectParamGroupItem = new ObservableField<string>("");
            public readonly ObservableField<List<string>> ParamsItems = new ObservableField<List<string>>(new List<string>());
            public readonly ObservableField<List<string>> SelectParamItems = new ObservableField<List<string>>(new List<string>());
            public readonly ObservableField<string> SelectParamItem = new ObservableField<string>("");
            public readonly ObservableField<List<KeyValuePair<string, double>>> SelectParamProperty = new ObservableField<List<KeyValuePair<string, double>>>(new List<KeyValuePair<string, double>>());
            public readonly ObservableField<List<string>> DisplayParamsItems = new ObservableField<List<string>>(new List<string>());
            public readonly ObservableField<List<string>> SelectDisplayParamsItems = new ObservableField<List<string>>(new List<string>());
        }
    }
}
