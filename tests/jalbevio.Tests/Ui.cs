using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace jalbevio.Tests {
    // 폼의 비공개 컨트롤/처리기에 접근하고, 처리 중 뜨는 메시지박스를 닫는 도우미
    public static class Ui {
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T get<T>(object o, string name) {
            return (T)o.GetType().GetField(name, all).GetValue(o);
        }

        public static object call(object o, string method, params object[] args) {
            Type t = o.GetType();
            while (t.GetMethod(method, all) == null) t = t.BaseType;
            return t.GetMethod(method, all).Invoke(o, args);
        }

        // action 중 뜨는 메시지박스마다 answer 로 답하고 그 제목과 글을 돌려줌; 파일 대화상자에는 fileName 을 넣고 한 번 확인을 누름
        // (덮어쓰기 확인 메시지박스에 답할 수 있도록 확인은 타이머 밖에서 누름)
        public static List<string> answering(DialogResult answer, Action action) {
            return answering(answer, null, action);
        }

        public static List<string> answering(DialogResult answer, string fileName, Action action) {
            List<string> captions = new List<string>();
            HashSet<Form> accepted = new HashSet<Form>();
            // This Windows Forms timer ticks on the UI thread while messages are pumped, including
            // inside modal dialog loops.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) => {
                // The list is copied first because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                    if (f.GetType().Name == "MessageBoxForm") {
                        captions.Add(f.Text);
                        captions.Add(get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                        f.Close();
                    } else if (f.GetType().Name == "DialogForm" && fileName != null && accepted.Add(f)) {
                        foreach (Control c in f.Controls)
                            if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = fileName;
                        f.BeginInvoke(new Action(((Button)f.AcceptButton).PerformClick));
                    }
                }
            };
            timer.Start();
            // The timer is stopped even if the action throws, so it never answers later tests'
            // boxes.
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return captions;
        }

        // 조건이 맞을 때까지 메시지 처리 (최대 30초)
        public static void pumpUntil(Func<bool> done) {
            DateTime end = DateTime.Now.AddSeconds(30);
            // After 30 seconds this returns quietly, so the caller must check the condition
            // itself.
            while (!done() && DateTime.Now < end) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // 콤보박스에서 값(Value)이 value 인 항목 선택
        public static void select(ComboBox cbo, string value) {
            for (int i = 0; i < cbo.Items.Count; i++)
                if (((KeyValuePair<string, string>)cbo.Items[i]).Value == value) cbo.SelectedIndex = i;
        }
    }
}
