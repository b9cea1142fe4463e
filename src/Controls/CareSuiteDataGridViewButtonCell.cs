using System;
using System.Drawing;
using System.Windows.Forms;
using HardwareTestResources = Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties.Resources;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    /// <summary>
    /// Grid cell that draws a play image and raises ButtonClicked only when a press and release
    /// both land on the image itself, not just anywhere in the cell.
    /// </summary>
    sealed class CareSuiteDataGridViewButtonCell : DataGridViewImageCell
    {
        private readonly Bitmap buttonStartImage;
        private readonly Bitmap buttonOverImage;
        private readonly Bitmap buttonPressedImage;

        /// <summary>
        /// Set only while the cursor is over the image; mouse down and up act only when it is true,
        /// so a press elsewhere in the cell does nothing.
        /// </summary>
        private bool buttonClickable = false;

        /// <summary>
        /// Set by a left press on the image and cleared on release or leave; a release counts as a
        /// click only when it is true, so dragging a press onto the image does not start the test.
        /// </summary>
        private bool buttonPressed = false;

        public event EventHandler ButtonClicked;

        public CareSuiteDataGridViewButtonCell()
        {
            buttonStartImage = HardwareTestResources.small_btn_play;
            buttonOverImage = HardwareTestResources.small_btn_play_over;
            buttonPressedImage = HardwareTestResources.small_btn_play_pressed;

            Value = buttonStartImage;
        }

        private bool enabled = true;
        public bool ButtonEnabled 
        {
            get { return enabled; }
            set
            {
                if (value != enabled) 
                {
                    enabled = value;
                    // The disabled look uses its own image; while disabled the mouse handlers
                    // leave Value alone, so this image stays until re-enabled.
                    Value = enabled ? HardwareTestResources.small_btn_play : HardwareTestResources.small_btn_play_disabled;
                    // A cell not yet added to a grid has no DataGridView, so the repaint is
                    // skipped then.
                    if (DataGridView != null) DataGridView.InvalidateCell(this);
                }
            }
        }

        private bool IsCursorOverButton
        {
            get
            {
                // ContentBounds is relative to the cell, so it is offset by the cell's display
                // rectangle; with the cell at (100, 40) and content at (2, 3), the hit area starts
                // at (102, 43).
                Rectangle buttonArea = ContentBounds;
                Rectangle cellArea = DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
                Rectangle imageRect = new Rectangle(cellArea.X + buttonArea.X, cellArea.Y + buttonArea.Y, buttonArea.Width, buttonArea.Height);
                // Cursor.Position is in screen coordinates and must be turned into grid client
                // coordinates before comparing.
                Point cursorLocation = DataGridView.PointToClient(Cursor.Position);
                return imageRect.Contains(cursorLocation);
            }
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            if (enabled)
            {
                if (IsCursorOverButton)
                {
                    SetView(buttonOverImage, Cursors.Hand);
                    buttonClickable = true;
                }
                else
                {
                    SetView(buttonStartImage, Cursors.Default);
                    buttonClickable = false;
                }
                // Changing Value alone does not show the new image until the cell is repainted.
                DataGridView.InvalidateCell(this); // Re-paint the cell.
            }

            base.OnMouseMove(e);
        }

        // When the mouse leaves the cell, reset the image
        // and the cursor type.
        protected override void OnMouseLeave(int rowIndex)
        {
            if (enabled)
            {
                // Clearing the flag here stops a release after leaving the cell from counting as a
                // click.
                buttonClickable = false;
                buttonPressed = false;
                SetView(buttonStartImage, Cursors.Default);
                DataGridView.InvalidateCell(this); // Re-paint the cell.
            }

            base.OnMouseLeave(rowIndex);
        }

        // When the mouse button is pressed, repaint the cell 
        // to show that the button is being pressed
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (enabled && buttonClickable && e.Button == MouseButtons.Left)
            {
                buttonPressed = true;
                SetView(buttonPressedImage, Cursors.Hand);
                DataGridView.InvalidateCell(this); // Re-paint the cell.
            }

            base.OnMouseDown(e);
        }

        // When the mouse button is released, switch back to the 
        // Hover image and raise the ButtonClicked event.
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (enabled && buttonClickable && buttonPressed && e.Button == MouseButtons.Left)
            {
                // Back to the hover image, because the cursor is still over the button on release.
                SetView(buttonOverImage, Cursors.Hand);
                DataGridView.InvalidateCell(this); // Re-paint the cell.
                OnButtonClicked();
            }
            buttonPressed = false;

            base.OnMouseUp(e);
        }

        // Sets the image to show as well as the cursor to use on mouse over
        private void SetView(Bitmap buttonImage, Cursor cursor)
        {
            Cursor.Current = cursor;
            Value = buttonImage;
        }

        private void OnButtonClicked()
        {
            EventHandler handler = ButtonClicked;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
            }
        }
    }
}
