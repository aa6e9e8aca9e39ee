// Stand-in for Volo.Abp.Authorization, which no registry here serves: only the members that this module and its start call.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
	public class AbpAuthorizationModule : AbpModule
	{
	}
}

namespace Volo.Abp.Authorization.Permissions
{
	public interface IPermissionDefinitionProvider
	{
		void Define(IPermissionDefinitionContext context);
	}

	/// <summary>
	/// The application's conventional registration registers each provider as IPermissionDefinitionProvider.
	/// </summary>
	public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
	{
		public abstract void Define(IPermissionDefinitionContext context);
	}

	public interface IPermissionDefinitionContext
	{
		PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
	}

	public class PermissionDefinition
	{
		public string Name { get; }

		public LocalizableString DisplayName { get; }

		public List<PermissionDefinition> Children { get; } = new();

		public PermissionDefinition(string name, LocalizableString displayName)
		{
			Name = name;
			DisplayName = displayName;
		}

		public PermissionDefinition AddChild(string name, LocalizableString displayName)
		{
			var child = new PermissionDefinition(name, displayName);
			Children.Add(child);
			return child;
		}
	}

	/// <summary>
	/// A group keeps its permissions as its children.
	/// </summary>
	public class PermissionGroupDefinition : PermissionDefinition
	{
		public PermissionGroupDefinition(string name, LocalizableString displayName) : base(name, displayName)
		{
		}

		public PermissionDefinition AddPermission(string name, LocalizableString displayName)
		{
			return AddChild(name, displayName);
		}
	}

	/// <summary>
	/// Runs every registered provider once, when the application first asks for it, and keeps the groups in the order they were defined.
	/// </summary>
	public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
	{
		private readonly List<PermissionGroupDefinition> _groups = new();

		public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
		{
			foreach (var provider in providers)
			{
				provider.Define(this);
			}
		}

		public IReadOnlyList<PermissionGroupDefinition> GetGroups()
		{
			return _groups;
		}

		public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
		{
			var group = new PermissionGroupDefinition(name, displayName);
			_groups.Add(group);
			return group;
		}
	}
}
