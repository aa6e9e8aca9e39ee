// Stand-in for Volo.Abp.Localization, which no registry here serves: only the members that this module and its start call.
using System;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization;

public class LocalizableString
{
	private readonly Type _resourceType;
	private readonly string _name;

	private LocalizableString(Type resourceType, string name)
	{
		_resourceType = resourceType;
		_name = name;
	}

	public static LocalizableString Create<TResource>(string name)
	{
		return new LocalizableString(typeof(TResource), name);
	}

	public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
	{
		return stringLocalizerFactory.Create(_resourceType)[_name];
	}
}
