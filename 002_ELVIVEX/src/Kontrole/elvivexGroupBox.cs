/*
 * Paints a GroupBox as a gradient with its own border and title. The look comes from the user's
 * program settings, which EndInit copies in after designer initialization. Until EndInit turns the
 * style on, or when the settings leave it off, painting falls back to the ordinary GroupBox. While
 * the style is on, entering or leaving the box repaints it with the active or inactive middle
 * colour, depending on whether it contains focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ELVIVEX.Kontrole
{
    /// <summary>
    /// GroupBox koji se crta gradijentom prema postavkama korisnika (use_group_box_style,
    /// group_box_style, group_box_default_color, group_box_active_color). Aktivan je dok sadrži
    /// fokus. Bez uključenog stila crta se kao obični GroupBox.
    /// </summary>
    public class elvivexGroupBox : GroupBox, ISupportInitialize
    {
        private Color borderColor = SystemColors.WindowText;
        private Color defaultColor = SystemColors.Control;
        private Color middleActiveColor = SystemColors.ControlDark;
        private Color middleInactiveColor = SystemColors.Control;
        /// <summary>
        /// Stays false at design time and when the setting is off, so OnPaint, OnEnter and OnLeave
        /// keep standard behaviour.
        /// </summary>
        private bool koristiStil = false;
        private GroupBoxDrawMode nacinCrtanja = GroupBoxDrawMode.VerticalDoubleGradient;

        public elvivexGroupBox()
        {
            // SupportsTransparentBackColor allows a transparent BackColor, which OnPaint leaves
            // unfilled; ResizeRedraw repaints the gradient when the size changes.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("elvivex")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>Boja rubova gradijenta</summary>
        [Category("elvivex")]
        public Color DefaultColor
        {
            get { return defaultColor; }
            set { defaultColor = value; Invalidate(); }
        }

        /// <summary>Boja sredine gradijenta dok kontrola sadrži fokus</summary>
        [Category("elvivex")]
        public Color MiddleActiveColor
        {
            get { return middleActiveColor; }
            set { middleActiveColor = value; Invalidate(); }
        }

        /// <summary>Boja sredine gradijenta dok kontrola nema fokus</summary>
        [Category("elvivex")]
        public Color MiddleInactiveColor
        {
            get { return middleInactiveColor; }
            set { middleInactiveColor = value; Invalidate(); }
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            // does nothing
        }

        public void EndInit()
        {
            // Boje iz designera vrijede dok korisnik nema svoje postavke; u radu ih zamjenjuju
            // postavke programa.
            if (!SQL.IsDesignTime && SQL.postavkePrograma.useGroupBoxStyle)
            {
                koristiStil = true;
                nacinCrtanja = SQL.postavkePrograma.groupBoxDrawMode;
                // Edge and inactive middle get the same colour, so an unfocused box fills with one
                // flat colour and only the focused box shows a gradient.
                defaultColor = middleInactiveColor = SQL.postavkePrograma.defaultGroupBoxColor;
                middleActiveColor = SQL.postavkePrograma.activeGroupBoxColor;
                Invalidate();
            }
        }

        #endregion

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Prozirne kontrole unutar okvira crtaju pozadinu okvira, pa se i one osvježavaju.
            if (koristiStil) Invalidate(true);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (koristiStil) Invalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!koristiStil)
            {
                base.OnPaint(e);
                return;
            }

            Graphics g = e.Graphics;
            Size tekst = String.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(g, Text, Font);
            // The border sits at half the title height, so the title text straddles the top line;
            // a title 13 pixels high puts the line at y = 6.
            int vrh = Math.Max(tekst.Height / 2, 0);
            // Width - 1 and Height - 1 keep the right and bottom lines inside the control's area.
            Rectangle okvir = new Rectangle(0, vrh, Width - 1, Height - 1 - vrh);
            if (okvir.Width <= 0 || okvir.Height <= 0)
                return;

            // Okvir s prozirnom pozadinom prikazuje gradijent roditelja, pa se ne puni.
            if (BackColor.A == 255)
            {
                Color sredina = ContainsFocus ? middleActiveColor : middleInactiveColor;
                Rectangle unutra = new Rectangle(1, vrh + 1, Width - 2, Height - 2 - vrh);
                // A height of at least 2 gives each half of the double gradient at least one row.
                if (unutra.Width > 0 && unutra.Height > 1)
                    NacrtajGradijent(g, unutra, sredina);
            }

            using (Pen olovka = new Pen(borderColor))
            {
                int tekstOd = 6;
                // The title gap runs from x = 6 to 6 + text width + 2; a 40-pixel title leaves the
                // line open from 6 to 48.
                int tekstDo = tekst.Width > 0 ? tekstOd + tekst.Width + 2 : tekstOd;
                // Gornja crta se prekida ispod naslova.
                g.DrawLine(olovka, okvir.Left, okvir.Top, tekstOd, okvir.Top);
                // Clamped to the right edge, so a title wider than the box doesn't draw this
                // segment backwards to the left.
                g.DrawLine(olovka, Math.Min(tekstDo, okvir.Right), okvir.Top, okvir.Right, okvir.Top);
                g.DrawLine(olovka, okvir.Left, okvir.Top, okvir.Left, okvir.Bottom);
                g.DrawLine(olovka, okvir.Right, okvir.Top, okvir.Right, okvir.Bottom);
                g.DrawLine(olovka, okvir.Left, okvir.Bottom, okvir.Right, okvir.Bottom);
                if (tekst.Width > 0)
                {
                    // The text starts one pixel into the gap, at the top of the control.
                    TextRenderer.DrawText(g, Text, Font, new Point(tekstOd + 1, 0), Enabled ? ForeColor : SystemColors.GrayText);
                }
            }
        }

        private void NacrtajGradijent(Graphics g, Rectangle r, Color sredina)
        {
            switch (nacinCrtanja)
            {
                case GroupBoxDrawMode.Horizontal:
                case GroupBoxDrawMode.Vertical:
                    // A single gradient runs from the edge colour on one side to the middle colour
                    // at the opposite edge, so here the middle colour reaches the right or bottom
                    // edge instead of the centre.
                    LinearGradientMode smjer = nacinCrtanja == GroupBoxDrawMode.Horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
                    using (LinearGradientBrush b = new LinearGradientBrush(r, defaultColor, sredina, smjer))
                    {
                        g.FillRectangle(b, r);
                    }
                    break;
                // Any mode other than Horizontal or Vertical uses the double gradient.
                default:
                    // VerticalDoubleGradient: od ruba do sredine i natrag do ruba.
                    Rectangle gore = new Rectangle(r.X, r.Y, r.Width, r.Height / 2);
                    // The lower half takes the remaining rows, so an odd height of 9 splits into 4
                    // above and 5 below.
                    Rectangle dolje = new Rectangle(r.X, gore.Bottom, r.Width, r.Height - gore.Height);
                    // Each brush is laid out one pixel beyond both ends of the half it fills.
                    using (LinearGradientBrush b1 = new LinearGradientBrush(new Rectangle(gore.X, gore.Y - 1, gore.Width, gore.Height + 2), defaultColor, sredina, LinearGradientMode.Vertical))
                    using (LinearGradientBrush b2 = new LinearGradientBrush(new Rectangle(dolje.X, dolje.Y - 1, dolje.Width, dolje.Height + 2), sredina, defaultColor, LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(b1, gore);
                        g.FillRectangle(b2, dolje);
                    }
                    break;
            }
        }
    }
}
