/*
 * Loads settings for a model; each call returns a new settings object without reading the model.
 */
using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXSynchronization
{
	public class PXSynchronizationSettings
	{
		public static PXSynchronizationSettings Load(KBModel model)
		{
			return new PXSynchronizationSettings();
		}
	}
}
