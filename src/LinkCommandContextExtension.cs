/*
 * Creates a command entity that carries Link(x, y) and the Command marker; LinkCommandSystem later
 * looks that cell up.
 */
using UnityEngine;
using Entitas;

public static class LinkCommandContextExtension {

	public static CommandEntity CreateLink( this CommandContext context, int x, int y) {
		var entity = context.CreateEntity();
		entity.AddLink (x, y);
		entity.isCommand = true;
		return entity;
	}
}
