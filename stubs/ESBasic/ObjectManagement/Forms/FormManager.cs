// Stand-in for ESBasic: keeps the open forms by their id; a form leaves the manager when it closes.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ESBasic.ObjectManagement.Forms
{
    public class FormManager<TFormId, TForm> where TForm : Form, IManagedForm<TFormId>
    {
        private readonly Dictionary<TFormId, TForm> forms = new Dictionary<TFormId, TForm>();

        /// <summary>Keeps the form under its FormID until it is closed.</summary>
        public void Add(TForm form)
        {
            lock (forms)
            {
                forms[form.FormID] = form;
            }
            form.FormClosed += (sender, e) => Remove(form);
        }

        /// <summary>The open form with this id, or null.</summary>
        public TForm GetForm(TFormId id)
        {
            lock (forms)
            {
                TForm form;
                return id != null && forms.TryGetValue(id, out form) ? form : null;
            }
        }

        private void Remove(TForm form)
        {
            lock (forms)
            {
                foreach (var pair in forms)
                {
                    if (ReferenceEquals(pair.Value, form))
                    {
                        forms.Remove(pair.Key);
                        break;
                    }
                }
            }
        }
    }
}
