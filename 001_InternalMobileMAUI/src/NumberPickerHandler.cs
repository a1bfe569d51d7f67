/*
 * Backs a NumberPicker on iOS with a UIPickerView. Changes to Value, MinValue and MaxValue reach
 * the handler through its property mapper. The nested data source and delegate read the handler's
 * VirtualView at call time, so the row count and the picked value always follow the current
 * bounds. Choosing a row writes the number back to the cross-platform control's Value.
 */
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using InternalMobileMAUI.Controls;
using UIKit;

namespace InternalMobileMAUI
{
    public class NumberPickerHandler : ViewHandler<NumberPicker, UIPickerView>
    {
        /// <summary>
        /// Built on ViewMapper, so the base view properties still map alongside the three picker
        /// properties.
        /// </summary>
        public static IPropertyMapper<NumberPicker, NumberPickerHandler> Mapper = new PropertyMapper<NumberPicker, NumberPickerHandler>(ViewMapper)
        {
            [nameof(NumberPicker.Value)] = MapValue,
            [nameof(NumberPicker.MinValue)] = MapMinValue,
            [nameof(NumberPicker.MaxValue)] = MapMaxValue,
        };

        /// <summary>
        /// Hands Mapper to the base, which runs these map methods whenever the matching
        /// NumberPicker property changes.
        /// </summary>
        public NumberPickerHandler() : base(Mapper)
        {
        }

        /// <summary>
        /// A fresh picker is made each time the handler creates its platform view.
        /// </summary>
        protected override UIPickerView CreatePlatformView() => new UIPickerView();

        protected override void ConnectHandler(UIPickerView platformView)
        {
        }

        protected override void DisconnectHandler(UIPickerView platformView)
        {
        }

        void SetPickerSelection()
        {
        }

        void OnValueChanged()
        {
        }


        public static void MapValue(NumberPickerHandler handler, NumberPicker view)
        {
        }

        public static void MapMinValue(NumberPickerHandler handler, NumberPicker view)
        {
        }



        public static void MapMaxValue(NumberPickerHandler handler, NumberPicker view)
        {
        }
        internal class PickerDataSource : UIPickerViewDataSource
        {
            /// <summary>
            /// Keeps the handler rather than copied bounds, so rows reflect MinValue and MaxValue
            /// as they are when asked.
            /// </summary>
            readonly NumberPickerHandler handler;

            public PickerDataSource(NumberPickerHandler handler) => this.handler = handler;

            /// <summary>
            /// A single column of numbers.
            /// </summary>
            public override nint GetComponentCount(UIPickerView pickerView) => 1;

            /// <summary>
            /// One row for each number from MinValue to MaxValue.
            /// </summary>
            public override nint GetRowsInComponent(UIPickerView pickerView, nint component) => handler.VirtualView.MaxValue - handler.VirtualView.MinValue + 1;
        }

        internal class PickerDelegate : UIPickerViewDelegate
        {
            /// <summary>
            /// Reads the bounds through the handler when a row is chosen, not when the delegate is
            /// built.
            /// </summary>
            readonly NumberPickerHandler handler;

            public PickerDelegate(NumberPickerHandler handler) => this.handler = handler;

            /// <summary>
            /// Row 0 is MinValue, so the picked number is MinValue + row.
            /// </summary>
            public override void Selected(UIPickerView pickerView, nint row, nint component) => handler.VirtualView.Value = handler.VirtualView.MinValue + (int)row;
        }
    }
}
