using System;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /**
     * @brief Provides the RadioButtonStateData class to add or remove Contents of each RadioButton State.
     * @see Tizen.TV.Halo.RadioButton
     */
    public class RadioButtonStateData : SelectButtonStateData
    {
        public RadioButtonStateData() : base()
        {
        }
    }

    // RadioButton
    public class RadioButton : SelectButton
    {
        public RadioButton() : base()
        {

        }

        /**
         * @brief Constructor of RadioButton using style.
         * @since_tizen 5.5
         * @param[in] style The name of desired style.
         */
        public RadioButton(string style) : base(style)
        {

        }

        /**
         * @brief Constructor of RadioButton using Attribute object.
         * @since_tizen 3.0
         * @param[in] attr Attributes object.
         * @see SelectButton.Attributes
         */
        public RadioButton(SelectButton.Attributes radioButtonAttributes) : base(radioButtonAttributes)
        {

        }

        /**
         * @brief Called when KeyEvent occurs.
         * @since_tizen 3.0
         * @param[in]    sender    The event sender.
         * @param[in]    e         The KeyEvent arguments.
         * @remarks This function cannot be called from outside of this library.
         * @see Tizen.TV.Halo.KeyEventArgs
         */
        protected override bool OnKeyEvent(object sender, KeyEventArgs e)
        {
            switch (e.Type)
            {
                case KeyEventType.Down:
                    switch (e.Value)
                    {
                        case KeyCode.Return:
                            {
                                if (StateEnable == true)
                                {
                                    if (IsChecked == false)
                                    {
                                        IsChecked = !IsChecked;
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }
            return false;
        }
    }

    // RadioButtonGroup
    public class RadioButtonGroup : SelectButtonGroup
    {
        public RadioButtonGroup() : base()
        {
            selectedId = 0;
        }

        /**
        * @brief Gets the SelectedId property of the RadioButtonGroup.
        * @since_tizen 3.0
        * @return The index of the selected RadioButton in the group.
        * @see Tizen.TV.Halo.RadioButton.Id
        */
        public int SelectedId
        {
            get
            {
                return selectedId;
            }
        }

        /**
         * @brief Gets the RadioButton which is registered in the RadioButton Group with the given id.
         * @since_tizen 3.0
         * @param[in]     itemId    The item id.
         * @return        The RadioButton object. Returns null if no RadioButton is found given the id.
         * @see Tizen.TV.Halo.RadioButton.Id
         */
        public RadioButton GetItemById(int itemId)
        {
            return itemGroup[itemId] as RadioButton;
        }

        protected override void ProcessSelect(SelectButton checkControl, bool isChecked)
        {
            if (isChecked == false)
            {
                return;
            }

            selectedId = checkControl.Id;
            for (int i = 0; i < itemGroup.Count; i++)
            {
                if (checkControl != itemGroup[i])
                {
                    itemGroup[i].IsChecked = false;
                }
            }
        }

        private int selectedId;
    }
}
