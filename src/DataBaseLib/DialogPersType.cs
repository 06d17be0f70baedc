using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public enum DialogPersType { Gram, Nasty, Witch, Doctor }
}
