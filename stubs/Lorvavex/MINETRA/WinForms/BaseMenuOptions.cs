// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms): the base of a program's menu options.
// A menu entry of the platform starts the program with an option: its key (OptionKeys) and the words
// after it (m_ParameterList). ParentForm is the main window the option opens its screen in, if any.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms
{
    public class BaseMenuOptions
    {
        protected List<string> m_ParameterList = new List<string>();

        public BaseMenuOptions(string MenuOptionKeys)
        {
            string[] words = (MenuOptionKeys ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            OptionKeys = words.Length > 0 ? words[0] : "";
            m_ParameterList = words.Skip(1).ToList();
        }

        public BaseMenuOptions(string MenuOptionKeys, IEnumerable<string> Parameters) : this(MenuOptionKeys)
        {
            if (Parameters != null)
                m_ParameterList.AddRange(Parameters);
        }

        public string OptionKeys { get; set; }
        public Form ParentForm { get; set; }

        public List<string> ParameterList { get { return m_ParameterList; } }

        public virtual void PerformOption()
        {
        }
    }
}
