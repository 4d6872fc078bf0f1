using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace TelnoVio
{
    public class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        private DispatcherTimer _tmrTranslationTimer;
        private DispatcherTimer tmrTranslationTimer
        {
            get
            {
                return _tmrTranslationTimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tmrTranslationTimer_Tick;
                if (_tmrTranslationTimer != null)
                {
                    _tmrTranslationTimer.Tick -= handler;
                }

                _tmrTranslationTimer = value;
                if (_tmrTranslationTimer != null)
                {
                    _tmrTranslationTimer.Tick += handler;
                }
            }
        }

        private System.Collections.Generic.Dictionary<string, string> dictTranslationMap;

        public MainWindow()
        {
            this.Loaded += MainWindow_Loaded;
            InitializeComponent();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {

            var appInfo = My.MyWpfExtension.Application.Info;
            Title = appInfo.ProductName + " " + appInfo.Version.ToString(3);


            this.dictTranslationMap = new Dictionary<string, string>();

            //further down is the reverse translation map

            dictTranslationMap.Add("Б", "\u00A0");
            dictTranslationMap.Add("Г", "¡");
            dictTranslationMap.Add("Ё", "¢");
            dictTranslationMap.Add("Ж", "£");
            dictTranslationMap.Add("З", "¤");
            dictTranslationMap.Add("И", "¥");
            dictTranslationMap.Add("Й", "¦");
            dictTranslationMap.Add("Л", "§");
            dictTranslationMap.Add("П", "¨");
            dictTranslationMap.Add("Ф", "ª");
            dictTranslationMap.Add("Ч", "«");
            dictTranslationMap.Add("Ш", "¬");
            dictTranslationMap.Add("Ъ", "\u00AD"); //Soft hyphen

            dictTranslationMap.Add("Ы", "®");
            dictTranslationMap.Add("Э", "¯");
            dictTranslationMap.Add("Ю", "°");
            dictTranslationMap.Add("Я", "±");
            dictTranslationMap.Add("б", "²");
            dictTranslationMap.Add("В", "B");
            dictTranslationMap.Add("в", "³");
            dictTranslationMap.Add("г", "´");
            dictTranslationMap.Add("ё", "µ");
            dictTranslationMap.Add("ж", "¶");
            dictTranslationMap.Add("з", "·");
            dictTranslationMap.Add("и", "¸");
            dictTranslationMap.Add("й", "¹");
            dictTranslationMap.Add("к", "º");
            dictTranslationMap.Add("л", "»");
            dictTranslationMap.Add("м", "¼");
            dictTranslationMap.Add("н", "½");
            dictTranslationMap.Add("п", "¾");
            dictTranslationMap.Add("т", "¿");
            dictTranslationMap.Add("ч", "À");
            dictTranslationMap.Add("ш", "Á");
            dictTranslationMap.Add("ъ", "Â");
            dictTranslationMap.Add("ы", "Ã");
            dictTranslationMap.Add("ь", "Ä");
            dictTranslationMap.Add("э", "Å");
            dictTranslationMap.Add("ю", "Æ");
            dictTranslationMap.Add("я", "Ç");
            dictTranslationMap.Add("Д", "à");
            dictTranslationMap.Add("Ц", "á");
            dictTranslationMap.Add("Щ", "â");
            dictTranslationMap.Add("д", "ã");
            dictTranslationMap.Add("ф", "ä");
            dictTranslationMap.Add("ц", "å");
            dictTranslationMap.Add("щ", "æ");

            dictTranslationMap.Add("А", "A");
            dictTranslationMap.Add("С", "C");
            dictTranslationMap.Add("Е", "E");
            dictTranslationMap.Add("Н", "H");
            dictTranslationMap.Add("І", "I");
            dictTranslationMap.Add("Ј", "J");
            dictTranslationMap.Add("К", "K");
            dictTranslationMap.Add("М", "M");
            dictTranslationMap.Add("О", "O");
            dictTranslationMap.Add("Р", "P");
            dictTranslationMap.Add("Т", "T");
            dictTranslationMap.Add("У", "Y");
            dictTranslationMap.Add("Х", "X");

            dictTranslationMap.Add("а", "a");
            dictTranslationMap.Add("с", "c");
            dictTranslationMap.Add("е", "e");
            dictTranslationMap.Add("і", "i");
            dictTranslationMap.Add("ј", "j");
            dictTranslationMap.Add("о", "o");
            dictTranslationMap.Add("р", "p");
            dictTranslationMap.Add("у", "y");
            dictTranslationMap.Add("х", "x");



            //default period 1000ms
            tmrTranslationTimer = new System.Windows.Threading.DispatcherTimer();
            tmrTranslationTimer.Interval = new TimeSpan(0, 0, 0, 1, 0);
        }


        private void chkOnTop_Checked(Object sender, RoutedEventArgs e)
        {
            this.Topmost = chkOnTop.IsChecked.Value;
        }

        private void btnOSK_Click(Object sender, RoutedEventArgs e)
        {
            if (Conversion.Val(My.MyWpfExtension.Computer.Info.OSVersion) >= 6.0)
            {
                System.Diagnostics.Process.Start("osk");
            }
            else
            {
                System.Diagnostics.Process.Start("http://winrus.com/screen_e.htm");
            }
            txtRussian.Focus();
        }

        private void btnPasteRussian_Click(Object sender, RoutedEventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                txtRussian.Text = Clipboard.GetText();
                txtRussian.Focus();
            }
        }

        private void btnCopyRENNEVO_Click(Object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(txtRENNEVO.Text);
        }

        private void txtRussian_TextChanged(Object sender, TextChangedEventArgs e)
        {
            if (chkCleanPastedText.IsChecked == true)
            {
                //pasted text: strip the enclosing quotes
                //and the new line at the end
                if (txtRussian.Text.StartsWith("\"") & txtRussian.Text.EndsWith("\"\r\n") & txtRussian.Text.Length > 3)
                {
                    txtRussian.Text = txtRussian.Text.Substring(1, txtRussian.Text.Length - 4);
                }
            }

            //updates the "stats" on lines in the Russian
            CountLines(txtRussian, txbRussianLinesInfo);

            if (chkReverse.IsChecked == false)
            {
                //for responsiveness, 
                tmrTranslationTimer.Stop();
                //restart the event timer
                tmrTranslationTimer.Start();
            }
        }

        private void txtRENNEVO_TextChanged(Object sender, TextChangedEventArgs e)
        {
            //updates the "stats" on lines in the RENNEVO
            CountLines(txtRENNEVO, txbRENNEVOLinesInfo);

            if (chkReverse.IsChecked == true)
            {
                //for responsiveness, 
                tmrTranslationTimer.Stop();
                //restart the event timer
                tmrTranslationTimer.Start();
            }
        }

        private void CountLines(TextBox txt, TextBlock txb)
        {
            txb.Text = "Characters per line:" + "\r\n";

            var i = 0;
            for (i = 0; i <= txt.Text.Replace("\r\n", "~").Split('~').Length - 1; i++)
            {
                txb.Text += "Line " + (i + 1) + ": " + txt.Text.Replace("\r\n", "~").Split('~')[i].Length + "\r\n";
            }

            for (; i < 4; i++)
            {
                txb.Text += "Line " + (i + 1) + ": 0" + "\r\n";
            }
        }

        private void tmrTranslationTimer_Tick(System.Object sender, EventArgs e)
        {
            Dictionary<string, string> dictCurrentTranslationMap;
            TextBox txtInput, txtOutput;
            string replacement;

            //stop tmr first, the prompt below would let it tick again
            tmrTranslationTimer.Stop();

            if (chkReverse.IsChecked == false)
            {
                //use the forward map as built 
                txtInput = txtRussian;
                txtOutput = txtRENNEVO;
                dictCurrentTranslationMap = dictTranslationMap;
            }

            else
            {
                //build a reverse mapping of values, not keys
                txtInput = txtRENNEVO;
                txtOutput = txtRussian;
                dictCurrentTranslationMap = new Dictionary<string, string>();

                foreach (var item in dictTranslationMap)
                {
                    //a replacement may repeat a value: keep the first
                    if (!dictCurrentTranslationMap.ContainsKey(item.Value))
                    {
                        dictCurrentTranslationMap.Add(item.Value, item.Key);
                    }
                }
            }

            //clear it before starting, avoids dups in case of reverse
            txtOutput.Text = "";

            //loop through each character
            for (int i = 0; i <= txtInput.Text.Length - 1; i++)
            {
                if (dictCurrentTranslationMap.ContainsKey(txtInput.Text.Substring(i, 1)))
                {
                    //good translation
                    txtOutput.Text += dictCurrentTranslationMap[txtInput.Text.Substring(i, 1)];
                }

                else if (Strings.AscW(txtInput.Text.Substring(i, 1)) > 255)
                {
                    //copy char to clipboard in case OSK
                    Clipboard.SetText(txtInput.Text.Substring(i, 1));

                    //show help
                    replacement = Interaction.InputBox("Unrecognized character " + "\"" + txtInput.Text.Substring(i, 1) + "\"" + " (Unicode " + Strings.AscW(txtInput.Text.Substring(i, 1)) + ").\r\nType a character to replace it.");

                    if (replacement.Length == 1)
                    {
                        //add to the replacement dict for the next time
                        dictCurrentTranslationMap.Add(txtInput.Text.Substring(i, 1), replacement);
                        txtOutput.Text += replacement;
                    }

                    else
                    {
                        txtOutput.Text += "?";
                    }
                }

                //pass unchanged if it's within the first 256 code points
                else
                {
                    txtOutput.Text += txtInput.Text.Substring(i, 1);
                }
            }
        }

        private void chkCleanPastedText_Checked(object sender, RoutedEventArgs e)
        {
            if (tmrTranslationTimer != null)
            {
                txtRussian_TextChanged(sender, new TextChangedEventArgs(e.RoutedEvent, UndoAction.None));
            }
        }

        #region WPF Designer Generated Code
        private System.Windows.Controls.TextBox _txtRussian;
        internal virtual System.Windows.Controls.TextBox txtRussian
        {
            get
            {
                return _txtRussian;
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Controls.TextChangedEventHandler handler = new System.Windows.Controls.TextChangedEventHandler(this.txtRussian_TextChanged);
                if ((this._txtRussian != null))
                {
                    this._txtRussian.TextChanged -= handler;
                }
                this._txtRussian = value;
                if ((this._txtRussian != null))
                {
                    this._txtRussian.TextChanged += handler;
                }
            }

        }

        private System.Windows.Controls.TextBlock _txbRussianLinesInfo;
        internal virtual System.Windows.Controls.TextBlock txbRussianLinesInfo
        {
            get
            {
                return _txbRussianLinesInfo;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txbRussianLinesInfo = value;
            }
        }

        private System.Windows.Controls.Button _btnPasteRussian;
        internal virtual System.Windows.Controls.Button btnPasteRussian
        {
            get
            {
                return _btnPasteRussian;
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.btnPasteRussian_Click);
                if ((this._btnPasteRussian != null))
                {
                    this._btnPasteRussian.Click -= handler;
                }
                this._btnPasteRussian = value;
                if ((this._btnPasteRussian != null))
                {
                    this._btnPasteRussian.Click += handler;
                }
            }
        }

        private System.Windows.Controls.CheckBox _chkCleanPastedText;
        internal virtual System.Windows.Controls.CheckBox chkCleanPastedText
        {
            get
            {
                return _chkCleanPastedText;
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.chkCleanPastedText_Checked);
                if ((this._chkCleanPastedText != null))
                {
                    this._chkCleanPastedText.Checked -= handler;
                }
                this._chkCleanPastedText = value;
                if ((this._chkCleanPastedText != null))
                {
                    this._chkCleanPastedText.Checked += handler;
                }
            }
        }

        private System.Windows.Controls.CheckBox _chkReverse;
        internal virtual System.Windows.Controls.CheckBox chkReverse
        {
            get
            {
                return _chkReverse;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkReverse = value;
            }
        }

        private System.Windows.Controls.TextBox _txtRENNEVO;
        internal virtual System.Windows.Controls.TextBox txtRENNEVO
        {
            get
            {
                return _txtRENNEVO;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Controls.TextChangedEventHandler handler = new System.Windows.Controls.TextChangedEventHandler(this.txtRENNEVO_TextChanged);
                if ((this._txtRENNEVO != null))
                {
                    this._txtRENNEVO.TextChanged -= handler;
                }
                this._txtRENNEVO = value;
                if ((this._txtRENNEVO != null))
                {
                    this._txtRENNEVO.TextChanged += handler;
                }
            }
        }

        private System.Windows.Controls.TextBlock _txbRENNEVOLinesInfo;
        internal virtual System.Windows.Controls.TextBlock txbRENNEVOLinesInfo
        {
            get
            {
                return _txbRENNEVOLinesInfo;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txbRENNEVOLinesInfo = value;
            }
        }

        private System.Windows.Controls.Button _btnCopyRENNEVO;
        internal virtual System.Windows.Controls.Button btnCopyRENNEVO
        {
            get
            {
                return _btnCopyRENNEVO;
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.btnCopyRENNEVO_Click);
                if ((this._btnCopyRENNEVO != null))
                {
                    this._btnCopyRENNEVO.Click -= handler;
                }
                this._btnCopyRENNEVO = value;
                if ((this._btnCopyRENNEVO != null))
                {
                    this._btnCopyRENNEVO.Click += handler;
                }
            }
        }

        private System.Windows.Controls.CheckBox _chkOnTop;
        internal virtual System.Windows.Controls.CheckBox chkOnTop
        {
            get
            {
                return _chkOnTop;
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.chkOnTop_Checked);
                System.Windows.RoutedEventHandler handler1 = new System.Windows.RoutedEventHandler(this.chkOnTop_Checked);
                if ((this._chkOnTop != null))
                {
                    this._chkOnTop.Unchecked -= handler;
                    this._chkOnTop.Checked -= handler1;
                }
                this._chkOnTop = value;
                if ((this._chkOnTop != null))
                {
                    this._chkOnTop.Unchecked += handler;
                    this._chkOnTop.Checked += handler1;
                }
            }
        }

        private System.Windows.Controls.Button _btnOSK;
        internal virtual System.Windows.Controls.Button btnOSK
        {
            get
            {
                return _btnOSK;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.btnOSK_Click);
                if ((this._btnOSK != null))
                {
                    this._btnOSK.Click -= handler;
                }
                this._btnOSK = value;
                if ((this._btnOSK != null))
                {
                    this._btnOSK.Click += handler;
                }
            }
        }

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/RENNEVO Russian Text Writer;component/mainwindow.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }


        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0"), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {

                case 1:

                    this.txtRussian = ((System.Windows.Controls.TextBox)(target));
                    return;

                case 2:

                    this.txbRussianLinesInfo = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 3:

                    this.btnPasteRussian = ((System.Windows.Controls.Button)(target));
                    return;

                case 4:

                    this.chkCleanPastedText = ((System.Windows.Controls.CheckBox)(target));
                    return;

                case 5:

                    this.chkReverse = ((System.Windows.Controls.CheckBox)(target));
                    return;

                case 6:

                    this.txtRENNEVO = ((System.Windows.Controls.TextBox)(target));
                    return;

                case 7:

                    this.txbRENNEVOLinesInfo = ((System.Windows.Controls.TextBlock)(target));
                    return;

                case 8:

                    this.btnCopyRENNEVO = ((System.Windows.Controls.Button)(target));
                    return;

                case 9:

                    this.chkOnTop = ((System.Windows.Controls.CheckBox)(target));
                    return;

                case 10:

                    this.btnOSK = ((System.Windows.Controls.Button)(target));
                    return;

            }
            this._contentLoaded = true;
        }
#endregion

    }
}
